/*
 * Plays trips out of the shelter: the region map, the info panel and walk, then a region's rooms
 * with their gathering, scavenging, quests, medkit and fights, and the walk home. The helpers
 * chain: Morning sets hour 8 on a new game, OpenMap taps the shelter's way out, and Travel taps a
 * region's button and its info panel, then waits out the walk; InSupermarket runs all three. Saved
 * values are read through the imported Play.Pref, which gives 0 for an unsaved key. Bag and drop
 * screens are summed with Counts and Total, so a test compares item totals before and after an
 * action. An empty result from a click asserts that the host printed no message for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class OutingTests
{
    /// <summary>
    /// The shelter's way-out entry opens the region map with one button per region.
    /// </summary>
    static void OpenMap(Game game) { game.Do("click 建筑入口 waichu"); }

    /// <summary>Taps the region's map button, sets off from its info panel, and walks there.</summary>
    static void Travel(Game game, string region)
    {
        // The quotes keep a region name with a space, such as "Jamba Juice", together as one
        // argument.
        Assert.Equal("", game.Do("click \"建筑按钮/" + region + "\" onClick"));
        Assert.Equal("", game.Do("click 关卡信息UI openUI"));
        // Forty waits cover the walk animation before the region screen is read.
        game.Do("wait 40");
    }

    /// <summary>A new game at 8 in the morning (the night's random encounters stay out of the way).</summary>
    static Game Morning(int profession = 2)
    {
        Game game = Play.NewGame(profession);
        // The hour is set after the new game starts, so the start's own hour is replaced before
        // any travel.
        PlayerPrefs.SetInt("hour", 8);
        return game;
    }

    static Game InSupermarket(int profession = 2)
    {
        Game game = Morning(profession);
        OpenMap(game);
        Travel(game, "超市");
        return game;
    }

    /// <summary>The counts on screen ("name: count" lines), by name.</summary>
    static Dictionary<string, int> Counts(string shown)
    {
        // Only lines with exactly one ": " and an integer after it count: "面包: 3" gives 面包 → 3,
        // while "titleMsg: 普通丧尸" is dropped. Two lines with the same name would make ToDictionary
        // throw.
        return shown.Split('\n').Select(l => l.Split(": ")).Where(p => p.Length == 2 && int.TryParse(p[1], out _))
            .ToDictionary(p => p[0], p => int.Parse(p[1]));
    }

    /// <summary>
    /// Summing over all kinds measures items rather than stacks, so merged stacks still compare
    /// equal.
    /// </summary>
    static int Total(string shown) { return Counts(shown).Values.Sum(); }

    [Fact]
    public void TravellingToARegionTakesTheWalkAndListsItsRooms()
    {
        Game game = Play.NewGame(2);
        OpenMap(game);
        Assert.Contains("tx: 超市", game.Do("show 建筑按钮"));
        Assert.Equal("", game.Do("click 建筑按钮/超市 onClick"));
        // The info panel shows the walk time that the arrival hour below is checked against.
        Assert.Contains("达到时间: 2时25分", game.Do("show 关卡信息UI"));
        Assert.Equal("", game.Do("click 关卡信息UI openUI"));
        game.Do("wait 40");
        // From hour 1: 2h25m on the way, then the region's hour on arrival.
        Assert.Equal(4, Pref(game, "hour"));
        Assert.Equal(25, Pref(game, "minute"));
        string region = game.Do("show 冒险界面");
        Assert.Contains("titleMsg: 普通丧尸", region);
        Assert.Contains("name: 停车场草丛", region);
        // The room's needs list its tool and its stamina cost.
        Assert.Contains("需求: 超市货架 体力10", region);
        Assert.Contains("Name_txt: 老王", region);
    }

    [Fact]
    public void GatheringSpendsStaminaAndTimeAndPutsTheDropsInTheBag()
    {
        Game game = InSupermarket();
        int hour = Pref(game, "hour"), stamina = Pref(game, "体力"), bag = Total(game.Do("show Gridbag"));
        Assert.Equal("", game.Do("click 采集物模板(Clone) 采集"));
        // 2 hours and 8 stamina for the room, as much again for the gathering; 10 stamina an hour.
        Assert.Equal(hour + 4, Pref(game, "hour"));
        // The room's (8 + 2 × 10) plus the gathering's (8 + 2 × 10) gives 56.
        Assert.Equal(stamina - 56, Pref(game, "体力"));
        int drops = Total(game.Do("show 采集ui"));
        Assert.True(drops > 0);
        game.Do("click 采集ui 全部拾取");
        Assert.Equal(bag + drops, Total(game.Do("show Gridbag")));
    }

    [Fact]
    public void ScavengingSpendsStaminaAndTimeAndPutsTheFindsInTheBag()
    {
        Game game = InSupermarket();
        int hour = Pref(game, "hour"), stamina = Pref(game, "体力"), bag = Total(game.Do("show Gridbag"));
        Assert.Equal("", game.Do("click 拾荒模板(Clone) 拾荒"));
        // Scavenging costs 2 hours and 30 stamina in all.
        Assert.Equal(hour + 2, Pref(game, "hour"));
        Assert.Equal(stamina - 30, Pref(game, "体力"));
        int finds = Total(game.Do("show 拾荒ui"));
        Assert.True(finds > 0);
        game.Do("click 拾荒ui 全部拾取");
        Assert.Equal(bag + finds, Total(game.Do("show Gridbag")));
        // Returning from the finds goes back to the region screen with its rooms.
        game.Do("click 拾荒ui 返回");
        Assert.Contains("name: 停车场草丛", game.Do("show 冒险界面"));
    }

    [Fact]
    public void AQuestHandedInTakesItsItemsAndGivesItsReward()
    {
        Game game = InSupermarket();
        Assert.Equal("", game.Do("click 任务模板(Clone) 任务"));
        Assert.Contains("按钮描述1: 给他2个面包", game.Do("show 小地图任务ui"));
        // doneJob1 hands in the first requirement, the two breads, and opens the reward screen.
        game.Do("click 小地图任务ui doneJob1");
        string reward = game.Do("show 任务奖励UI");
        Assert.Contains("ob1: 1", reward);
        Assert.Contains("ob2: 10", reward);
        // Taking the reward rebuilds the bag from the save: the bread stays handed in.
        game.Do("click 任务奖励UI 全部拾取");
        string bag = game.Do("show Gridbag");
        // The father's kit has 3 bread, so 3 − 2 leaves 1, both on screen and in slot 1's saved
        // count.
        Assert.Contains("面包: 1", bag);
        Assert.Contains("战地药包: 2", bag);
        Assert.Contains("子弹: 10", bag);
        Assert.Equal(1, Pref(game, "bag_item_1_count"));
        // A saved 1 marks the quest as done.
        Assert.Equal(1, Pref(game, "job/14"));
    }

    [Fact]
    public void AQuestsAttributeTestRewardsOnlyTheProfessionThatMeetsIt()
    {
        // Job 14 asks for 体质5: the mother has 3, the father 6.
        Game mother = InSupermarket(1);
        mother.Do("click 任务模板(Clone) 任务");
        // An unmet requirement is coloured red and a met one green.
        Assert.Contains("需求2描述: <color=#ff0000>体质5</color>", mother.Do("show 小地图任务ui"));
        mother.Do("click 小地图任务ui doneJob2");
        Assert.Contains("word: 体质不足", mother.Do("show 提示层"));
        Assert.Equal("no active object 任务奖励UI", mother.Do("show 任务奖励UI"));
        // The refused test leaves the quest unfinished.
        Assert.Equal(0, Pref(mother, "job/14"));

        Game father = InSupermarket(2);
        father.Do("click 任务模板(Clone) 任务");
        Assert.Contains("需求2描述: <color=#53ab19>体质5</color>", father.Do("show 小地图任务ui"));
        father.Do("click 小地图任务ui doneJob2");
        Assert.Contains("npcdes: 你帮老王把物资搬进了安全的仓库，他送给你一些物资。", father.Do("show 任务奖励UI"));
        Assert.Equal(1, Pref(father, "job/14"));
    }

    [Fact]
    public void WhatIsLeftInAQuestsRewardDoesNotComeBackWithTheNext()
    {
        // The mother: job 14 by its bread, then job 15 (感知5) by her 感知6.
        Game game = InSupermarket(1);
        game.Do("click 任务模板(Clone) 任务");
        game.Do("click 小地图任务ui doneJob1");
        // Two bag stacks go into slots 3 and 4 and are left there.
        game.Do("click 土豆 showDes");
        game.Do("click 木头 showDes");
        // The second stack moved, the 木头, sits in slot 4 with all 8 of it.
        Assert.Contains("ob4: 8", game.Do("show 任务奖励UI"));
        // Leaving by backBtn keeps the moved stacks in the reward rather than in the bag.
        game.Do("click 任务奖励UI backBtn");
        // Set before travelling to 医院, as AQuestWaitsForItsPredecessor also does.
        PlayerPrefs.SetInt("job/mapIds/3", 1);
        game.Do("click 冒险界面 btnBack");
        Travel(game, "医院");
        game.Do("click 任务模板(Clone) 任务");
        game.Do("click 小地图任务ui doneJob2");
        game.Do("click 铁片 showDes");
        // The new reward lists only its own items plus the 铁片 moved into slot 3; nothing left in
        // the last reward comes back.
        Assert.Equal("npcname: 小李\nnpcdes: 你陪小李照顾了一夜病人，她送给你一些抗生素。\nob1: 2\nob2: 3\nob3: 3",
            game.Do("show 任务奖励UI"));
        game.Do("click 任务奖励UI 全部拾取");
        Assert.Equal("no active object 任务奖励UI", game.Do("show 任务奖励UI"));
        string bag = game.Do("show Gridbag");
        Assert.Contains("铁片: 3", bag);
        // The 木头 left in the earlier reward was moved out of the bag and is not returned.
        Assert.DoesNotContain("木头", bag);
    }

    [Fact]
    public void TheMedkitInARegionHealsInsteadOfStoringThePack()
    {
        Game game = InSupermarket();
        PlayerPrefs.SetInt("生命", 500);
        game.Do("click 医疗箱 OnClick");
        // Row 5001: Atribute="6:200".
        Assert.Equal(700, Pref(game, "生命"));
        // The medkit is used up on the spot: its count reads X0.
        Assert.Equal("tx: X0", game.Do("show 医疗箱"));
        Assert.DoesNotContain("5001", game.Do("prefs 关卡/物品IDstr"));
    }

    [Fact]
    public void AQuestsFightOpensInItsMonstersRoom()
    {
        Game game = InSupermarket();
        game.Do("click 任务模板(Clone) 任务");
        // doneJob3 starts the quest's fight instead of handing in items.
        game.Do("click 小地图任务ui doneJob3");
        // Job 14's monster room is 16, 尸王's.
        Assert.Contains("怪物名字: 尸王", game.Do("show 战斗UI"));
    }

    [Fact]
    public void WalkingHomePutsTheBagInTheBox()
    {
        Game game = InSupermarket();
        game.Do("click 冒险界面 btnBack");
        int hour = Pref(game, "hour");
        // "Jamba Juice" is the shelter's button on the map; reaching it closes the way-out screen.
        Travel(game, "Jamba Juice");
        Assert.Equal("no active object 外出界面", game.Do("show 外出界面"));
        // Every bag key is gone and the stacks are now saved under the box's keys.
        Assert.Equal("", game.Do("prefs bag_item"));
        string box = game.Do("prefs box_item");
        Assert.Contains("= 1001|3", box);
        Assert.Contains("= 6001|1", box);
        // 1h35m on the way from 10:25 ends on the hour, then the shelter's hour.
        Assert.Equal(hour + 3, Pref(game, "hour"));
        Assert.Equal(0, Pref(game, "minute"));
    }

    [Fact]
    public void TooLittleStaminaRefusesGatheringScavengingAndFighting()
    {
        Game game = InSupermarket();
        int hour = Pref(game, "hour");
        // With 8 stamina, gathering, scavenging and the room's fight button all refuse: neither
        // stamina nor the hour changes.
        PlayerPrefs.SetInt("体力", 8);
        Assert.Equal("", game.Do("click 采集物模板(Clone) 采集"));
        Assert.Equal("", game.Do("click 拾荒模板(Clone) 拾荒"));
        Assert.Equal("", game.Do("click 关卡详情 btnSure"));
        Assert.Equal(8, Pref(game, "体力"));
        Assert.Equal(hour, Pref(game, "hour"));
        Assert.Contains("name: 停车场草丛", game.Do("show 冒险界面"));

        // 30 is enough for the room (2 hours and 8), but leaves 2 for the gathering's 8: nothing drops.
        PlayerPrefs.SetInt("体力", 30);
        int bag = Total(game.Do("show Gridbag"));
        Assert.Equal("", game.Do("click 采集物模板(Clone) 采集"));
        Assert.Contains("word: 体力不足，无法采集!", game.Do("show 提示层"));
        Assert.Equal(0, Total(game.Do("show 采集ui")));
        game.Do("click 采集ui 全部拾取");
        Assert.Equal(bag, Total(game.Do("show Gridbag")));
        Assert.Equal(hour + 2, Pref(game, "hour"));
        // No stock count is saved for the room when nothing dropped.
        Assert.Equal("", game.Do("prefs smallmap/5/作物数"));
    }

    [Fact]
    public void GatheringWithoutTheRoomsToolIsRefused()
    {
        Game game = Morning();
        PlayerPrefs.SetInt("job/mapIds/4", 1);
        // Home first: the bag, the 木棒 with it, goes into the box.
        OpenMap(game);
        Travel(game, "Jamba Juice");
        OpenMap(game);
        Travel(game, "警察局");
        int hour = Pref(game, "hour");
        Assert.Equal("", game.Do("click 采集物模板(Clone) 采集"));
        // The gathering screen never opens and no time passes.
        Assert.Equal("no active object 采集ui", game.Do("show 采集ui"));
        Assert.Equal(hour, Pref(game, "hour"));
    }

    [Fact]
    public void GatheringWithTheRoomsToolWearsItAndKeepsItInTheBag()
    {
        Game game = Morning();
        PlayerPrefs.SetInt("job/mapIds/4", 1);
        OpenMap(game);
        Travel(game, "警察局");
        Assert.Equal("", game.Do("click 采集物模板(Clone) 采集"));
        // The 木棒, kit slot 7, loses 1 of its 50 耐久.
        Assert.Equal(49, Pref(game, "bag_item_7_naijiu"));
        Assert.Contains("木棒: 1", game.Do("show Gridbag"));
        Assert.True(Total(game.Do("show 采集ui")) > 0);
        // The worn tool stays in the bag and does not reach the region's loot store.
        Assert.DoesNotContain("6001", game.Do("prefs 关卡/物品IDstr"));
    }

    [Fact]
    public void AQuestWaitsForItsPredecessor()
    {
        Game game = Morning();
        // The map is opened, but 小李 only appears once job 14 is saved as done.
        PlayerPrefs.SetInt("job/mapIds/3", 1);
        OpenMap(game);
        Travel(game, "医院");
        Assert.DoesNotContain("小李", game.Do("show 冒险界面"));
        game.Do("click 冒险界面 btnBack");
        PlayerPrefs.SetInt("job/14", 1);
        Travel(game, "医院");
        Assert.Contains("Name_txt: 小李", game.Do("show 冒险界面"));
    }

    [Fact]
    public void EachOfSeveralDropsCountsDownItsOwnItemsStock()
    {
        Game game = InSupermarket();
        string[] kinds = { "木头", "草药", "蘑菇" };
        // The room's starting stocks, in the order of the saved 作物数 list.
        int[] stock = { 30, 20, 20 };
        string click = "click 采集物模板(Clone) 采集";
        // One to all three of the room's kinds drop: gather until all three do.
        for (int i = 0; ; i++)
        {
            Assert.True(i < 40, "never three drops");
            // Resetting hour and stamina each round keeps up to 40 rounds from running out of
            // either.
            PlayerPrefs.SetInt("hour", 8);
            PlayerPrefs.SetInt("体力", 500);
            Dictionary<string, int> before = Counts(game.Do("show Gridbag"));
            Assert.Equal("", game.Do(click));
            // After the first gathering, further rounds go through the gathering screen's again
            // button.
            click = "click 采集ui 再来一次";
            Dictionary<string, int> drops = Counts(game.Do("show 采集ui"));
            game.Do("click 采集ui 全部拾取");
            Dictionary<string, int> after = Counts(game.Do("show Gridbag"));
            // The saved "key = a|b|c" value is split into the three remaining stocks.
            int[] left = game.Do("prefs smallmap/5/作物数").Split(" = ")[1].Split('|').Select(int.Parse).ToArray();
            // Every drop, the first too, counts down the stock of its own kind.
            Assert.Equal(drops.Values.Sum(), stock.Sum() - left.Sum());
            for (int k = 0; k < 3; k++)
                Assert.Equal(after.GetValueOrDefault(kinds[k]) - before.GetValueOrDefault(kinds[k]), stock[k] - left[k]);
            // The stocks left become the baseline for the next round.
            stock = left;
            if (drops.Count == 3) break;
        }
    }
}

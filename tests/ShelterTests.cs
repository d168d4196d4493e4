/*
 * Checks the shelter's buildings by driving a new game through text commands. Game.Do takes "click
 * <object> <method> [arg]", "show <object>", "prefs <key>" or "wait <n>" and returns what the
 * scene or the save shows. Each test starts from Play.NewGame(2) and reads results from both the
 * rendered text and PlayerPrefs, which the game and the tests share. Several tests write a key
 * straight into PlayerPrefs and then reopen a screen so that it reads the new value. PassADay and
 * BackHome both start and end on the home screen, so they fit between any two steps.
 */
using UnityEngine;
using Xunit;

public class ShelterTests
{
    /// <summary>Sleeps 24 hours in the bed, from the home screen back to it.</summary>
    static void PassADay(Game game)
    {
        game.Do("click 建筑入口 bed");
        // Three sleeps of 8 hours make 24, which is enough to start a new cycle for the
        // once-per-cycle rooms.
        for (int i = 0; i < 3; i++) game.Do("click 床界面 sleep 8");
        game.Do("click 床界面 btnBack");
    }

    /// <summary>Leaves the home screen for the bed and comes back, so the hub opens anew.</summary>
    static void BackHome(Game game)
    {
        game.Do("click 建筑入口 bed");
        game.Do("click 床界面 btnBack");
    }

    /// <summary>
    /// Splitting on newlines lets Assert.Contains match a whole shown line rather than any
    /// substring, so "名称: 科技台" cannot match inside a longer line.
    /// </summary>
    static string[] Lines(string shown) { return shown.Split('\n'); }

    [Fact]
    public void BuildingChargesEveryMaterialFromTheBagAndTheSave()
    {
        Game game = Play.NewGame(2);
        game.Do("click UIManager 建筑open");
        Assert.Contains("名称: 科技台", Lines(game.Do("show 建筑界面")));
        // 科技台 needs 木头x5 and 铁片x2; the father carries 木头x8 (save slot 5) and 铁片x3 (slot 6).
        game.Do("click 科技台 buildslef");
        // The pref flag shows that the building is recorded as built, not just hidden in the list.
        Assert.Equal(1, PlayerPrefs.GetInt("建筑科技台"));
        string bag = game.Do("show Gridbag");
        Assert.Contains("木头: 3", bag);
        Assert.Contains("铁片: 1", bag);
        // The save keys are checked as well as the bag screen, so a charge that only updated the
        // display would fail here.
        Assert.Equal("bag_item_5_count = 3", game.Do("prefs bag_item_5_count"));
        Assert.Equal("bag_item_6_count = 1", game.Do("prefs bag_item_6_count"));
        string list = game.Do("show 建筑界面");
        // Once built, the entry leaves the building list and the next one, 工作台, is listed.
        Assert.DoesNotContain("名称: 科技台", Lines(list));
        Assert.Contains("名称: 工作台", Lines(list));
    }

    [Fact]
    public void SleepingPassesTheHoursAndRestoresStaminaAndHealth()
    {
        Game game = Play.NewGame(2);
        // Worn out after a long day out.
        PlayerPrefs.SetInt("体力", 100);
        PlayerPrefs.SetInt("生命", 300);
        game.Do("click 建筑入口 bed");
        Assert.Contains("床铺名称: 破草席", Lines(game.Do("show 床界面")));
        game.Do("click 床界面 sleep 8");
        // A new game's clock stands at hour 1 (see TooLittleFoodRefusesALongerSleep), so sleeping
        // 8 hours gives 9.
        Assert.Equal(9, PlayerPrefs.GetInt("hour"));
        // Eight hours cost 80 stamina and the night gives 200; health gains 320.
        Assert.Equal(220, PlayerPrefs.GetInt("体力"));
        Assert.Equal(620, PlayerPrefs.GetInt("生命"));
    }

    [Fact]
    public void AWinterNightBurnsTheShownWoodOrRecoversAtHalfSpeed()
    {
        Game game = Play.NewGame(2);
        // Day 271, the first day of winter.
        PlayerPrefs.SetInt("hour", 270 * 24 - 1);
        game.Do("click 活过的天数 addHour 1");
        PlayerPrefs.SetInt("体力", 100);
        PlayerPrefs.SetInt("生命", 300);
        game.Do("click 建筑入口 bed");
        string panel = game.Do("show 床界面");
        // The colour tag is green while the bag holds the wood and turns red when it does not (see
        // below).
        Assert.Contains("冬日睡觉材料: <color=#53ab19>木头1</color>", Lines(panel));
        Assert.Contains("冬日提示: 冬天睡觉需要燃料，如不消耗燃料则恢复速度减半", Lines(panel));
        game.Do("click 床界面 sleep 8");
        // The father's 8 wood less the 1 burnt leaves 7.
        Assert.Contains("木头: 7", game.Do("show Gridbag"));
        Assert.Equal(220, PlayerPrefs.GetInt("体力"));
        Assert.Equal(620, PlayerPrefs.GetInt("生命"));

        // Eight wood asked for, seven held: none is burnt and the night gives half.
        for (int i = 0; i < 7; i++) game.Do("click 床界面 costBtn 2");
        Assert.Contains("冬日睡觉材料2: <color=#ff0000>木头8</color>", Lines(game.Do("show 床界面")));
        game.Do("click 床界面 sleep 8");
        Assert.Contains("木头: 7", game.Do("show Gridbag"));
        // At half speed: 220 - 80 + 100 = 240 stamina, and 620 + 160 = 780 health.
        Assert.Equal(240, PlayerPrefs.GetInt("体力"));
        Assert.Equal(780, PlayerPrefs.GetInt("生命"));
    }

    [Fact]
    public void AnUpgradedBedKeepsItsLevelWhenTheGameGoesOn()
    {
        Game game = Play.NewGame(2);
        // The 布料 the upgrade needs lies in the box; storing the bread draws the box anew.
        PlayerPrefs.SetString("box_item_1", "3003|1");
        // Tapping the bread with both panels open stores it, which makes the box panel read
        // box_item_1 again.
        game.Do("click 箱子界面 openboxandbag");
        game.Do("click 面包 showDes");
        game.Do("click 箱子界面 close");
        game.Do("click 建筑入口 bed");
        game.Do("click 床界面 levelup");
        Assert.Contains("床铺名称: 旧床垫", Lines(game.Do("show 床界面")));
        game.Do("click 床界面 btnBack");

        // Reaching 0 life and reviving through the death panel carries the game on; the bed must
        // still read level 2 from 建筑床 afterwards.
        PlayerPrefs.SetInt("生命", 0);
        game.Do("click 死亡UI fuhuo");
        game.Do("click 建筑入口 bed");
        Assert.Contains("床铺名称: 旧床垫", Lines(game.Do("show 床界面")));
        Assert.Equal(2, PlayerPrefs.GetInt("建筑床"));
    }

    [Fact]
    public void TooLittleFoodRefusesALongerSleep()
    {
        Game game = Play.NewGame(2);
        // With 满腹 at 4, an 8-hour sleep is refused and the clock stays at 1, while a 4-hour sleep
        // is allowed: 1 + 4 = 5.
        PlayerPrefs.SetInt("满腹", 4);
        game.Do("click 建筑入口 bed");
        game.Do("click 床界面 sleep 8");
        Assert.Equal(1, PlayerPrefs.GetInt("hour"));
        game.Do("click 床界面 sleep 4");
        Assert.Equal(5, PlayerPrefs.GetInt("hour"));
    }

    [Fact]
    public void TheToiletRestoresOncePerCycleAndLeavesDungToPickUp()
    {
        Game game = Play.NewGame(2);
        game.Do("click 建筑入口 cesuo");
        // A new game opens with the toilet still cooling down, so the first use gives no 精神.
        Assert.Contains("厕所按钮文字: cd23", Lines(game.Do("show 厕所界面")));
        int spirit = PlayerPrefs.GetInt("精神");
        game.Do("click 厕所界面 paibian");
        Assert.Equal(spirit, PlayerPrefs.GetInt("精神"));
        game.Do("click 厕所界面 BtnBack");

        PassADay(game);
        game.Do("click 建筑入口 cesuo");
        spirit = PlayerPrefs.GetInt("精神");
        game.Do("click 厕所界面 paibian");
        // After the 24 hours have passed, one use adds 10.
        Assert.Equal(spirit + 10, PlayerPrefs.GetInt("精神"));
        game.Do("click 粪便收集 onclick");
        Assert.Contains("粪便: 1", game.Do("show Gridbag"));
        // Picking the dung up moves one 粪便 into the bag and removes it from the toilet screen.
        Assert.DoesNotContain("Text: 粪便", game.Do("show 厕所界面"));
        game.Do("click 厕所界面 paibian");
        // A second use in the same cycle adds nothing.
        Assert.Equal(spirit + 10, PlayerPrefs.GetInt("精神"));
    }

    [Fact]
    public void TheBathRestoresOncePerCycle()
    {
        Game game = Play.NewGame(2);
        game.Do("click 浴室按钮 OnClick");
        // The bath lists 精神15; as with the toilet, it gives nothing on a new game, then 15 once
        // per cycle.
        Assert.Contains("属性: 精神15", Lines(game.Do("show 浴室界面")));
        int spirit = PlayerPrefs.GetInt("精神");
        game.Do("click 浴室界面 xizao");
        Assert.Equal(spirit, PlayerPrefs.GetInt("精神"));
        game.Do("click 浴室界面 BtnBack");

        PassADay(game);
        game.Do("click 浴室按钮 OnClick");
        spirit = PlayerPrefs.GetInt("精神");
        game.Do("click 浴室界面 xizao");
        Assert.Equal(spirit + 15, PlayerPrefs.GetInt("精神"));
        game.Do("click 浴室界面 xizao");
        Assert.Equal(spirit + 15, PlayerPrefs.GetInt("精神"));
    }

    [Fact]
    public void ALockedWorkshopStaysShutAndShowsItsUnlockHint()
    {
        Game game = Play.NewGame(2);
        game.Do("click 建筑入口 keji");
        // A new game has 0 kills against the 3 that 科技 needs.
        Assert.Contains("t1: 科技-解锁条件：消灭丧尸(0|3)", Lines(game.Do("show 引导提示框")));
        // The ranch waits for a licence from the shop.
        game.Do("click 建筑入口 muchang");
        // The hub stays on its building screen, which still shows 床, so the ranch did not open.
        Assert.Contains("Text: 床", game.Do("show 主界面的建筑"));
        PlayerPrefs.SetInt("消灭怪物数量", 9);
        // The hub counts kills only when it opens again, hence the trip to the bed after setting
        // the pref.
        BackHome(game);
        game.Do("click 建筑入口 chuiju");
        Assert.Contains("t1: 厨房-解锁条件：消灭丧尸(9|10)", Lines(game.Do("show 引导提示框")));
        Assert.Contains("Text: 床", game.Do("show 主界面的建筑"));

        PlayerPrefs.SetInt("消灭怪物数量", 10);
        BackHome(game);
        game.Do("click 建筑入口 chuiju");
        // At 10 kills the kitchen opens and the hub's building screen is no longer active.
        Assert.Equal("no active object 主界面的建筑", game.Do("show 主界面的建筑"));
    }

    [Fact]
    public void TheHubsIconsFollowTheKillsAndTheStory()
    {
        Game game = Play.NewGame(2);
        string[] icons = Lines(game.Do("show 建筑入口"));
        // On a new game these four icons show and 制造台 does not.
        foreach (string shown in new[] { "床", "科研台", "厨房", "箱子" }) Assert.Contains("Text: " + shown, icons);
        Assert.DoesNotContain("Text: 制造台", icons);

        // At 20 kills 蒸馏器 shows, but 酿酒桶 waits for the story.
        PlayerPrefs.SetInt("消灭怪物数量", 20);
        BackHome(game);
        icons = Lines(game.Do("show 建筑入口"));
        Assert.Contains("Text: 蒸馏器", icons);
        Assert.DoesNotContain("Text: 酿酒桶", icons);

        // Playing story 6 brings up the story panel; after 40 waits its line shows and the barrel
        // icon appears, and 30 waits later the panel has closed.
        game.Do("click 建筑入口 bofang 6");
        game.Do("wait 40");
        Assert.Contains("tishiwenzi: 这里还有一个酒桶，虽然我不是一个酒鬼，但是还是看看它的功用吧!", Lines(game.Do("show 剧情OB")));
        Assert.Contains("Text: 酿酒桶", Lines(game.Do("show 建筑入口")));
        game.Do("wait 30");
        Assert.Equal("no active object 剧情OB", game.Do("show 剧情OB"));
    }
}

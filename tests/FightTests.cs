using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FightTests
{
    static string Pref(Game game, string key)
    {
        string line = game.Do("prefs " + key).Split('\n').FirstOrDefault(l => l.StartsWith(key + " = "));
        return line?.Substring(key.Length + 3);
    }

    /// <summary>A new game (the father), then the fight of that room of the supermarket.</summary>
    static Game Fight(int room, Action before = null)
    {
        Game game = Play.NewGame(2);
        // What the walk to the region and the room's hunt button save.
        PlayerPrefs.SetString("当前地图ABC", "超市");
        PlayerPrefs.SetInt("temp_current_guanqia", room);
        before?.Invoke();
        game.Do("click UIManager 小地图战斗 " + room);
        return game;
    }

    [Fact]
    public void WinningAFightCountsTheKillClearsTheRoomAndStoresTheLoot()
    {
        // Room 2: one 普通丧尸 of 60 hp; each hit of tech 1 (the fist) does 20.
        Game game = Fight(2);
        Assert.Contains("怪物血量: 60/60", game.Do("show 战斗UI"));
        game.Do("wait 25");
        string screen = game.Do("show 战斗UI");
        Assert.Contains("怪物血量: 40/60", screen);
        Assert.Contains("战斗掉血文字: 20", screen);
        game.Do("wait 40");
        Assert.Equal("no active object 战斗UI", game.Do("show 战斗UI"));
        Assert.Equal("1", Pref(game, "消灭怪物数量"));
        Assert.Equal("1", Pref(game, "current_guanqia/2"));
        // monster 1 drops 3001|1003 at most 2|1: all of it goes to the region's loot store.
        Assert.Equal("3001|1003", Pref(game, "关卡/物品IDstr/超市"));
        Assert.Equal("2|1", Pref(game, "关卡/物品数量str/超市"));
    }

    [Fact]
    public void EachMonsterAttackStartsFromTheMonstersOwnAttack()
    {
        // Room 16: 尸王, atk 20 (40 with the fight's +20). With the father's 防御 of 12 each hit takes
        // 40 * 88 / 100 + 20 = 55, or half of that (27) one time in ten.
        Game game = Fight(16);
        var hits = new List<int>();
        int life = 800;
        for (int i = 0; hits.Count < 3; i++)
        {
            Assert.True(i < 300, "fewer than three hits");
            game.Do("wait 1");
            int now = int.Parse(Pref(game, "生命"));
            if (now != life) hits.Add(life - now);
            life = now;
        }
        Assert.All(hits, hit => Assert.Contains(hit, new[] { 55, 27 }));
    }

    /// <summary>The quiz's questions (dati/chuzhong.xml) and their right answers (Answer1).</summary>
    static readonly Dictionary<string, string> RightAnswers = new Dictionary<string, string>
    {
        ["水在标准大气压下的沸点是多少摄氏度？"] = "100", ["中国的首都是哪座城市？"] = "北京", ["一年有多少个月？"] = "12",
    };

    /// <summary>The question on screen, and the label holding a right (or a wrong) answer with its text.</summary>
    static (string question, string label, string answer) Ask(Game game, bool right)
    {
        game.Do("click 战斗UI chuti");
        var shown = game.Do("show 答题").Split('\n').Select(l => l.Split(": ")).ToDictionary(p => p[0], p => p[1]);
        string question = shown["问题"];
        string label = new[] { "答案1", "答案2", "答案3", "答案4" }.First(a => (shown[a] == RightAnswers[question]) == right);
        return (question, label, shown[label]);
    }

    [Fact]
    public void ARightAnswerAttacksAndAWrongOneGoesIntoTheNotebook()
    {
        Game game = Fight(2);
        game.Do("click 答题 answer " + Ask(game, true).label);
        game.Do("wait 6");
        Assert.Contains("怪物血量: 40/60", game.Do("show 战斗UI"));

        (string question, string label, string wrong) = Ask(game, false);
        game.Do("click 答题 answer " + label);
        game.Do("wait 6");
        Assert.Contains("怪物血量: 40/60", game.Do("show 战斗UI"));
        TextWriter console = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        try { game.Do("click 错题本按钮 OnClick"); }
        finally { Console.SetError(console); }
        Assert.DoesNotContain("Exception", log.ToString());
        string notebook = game.Do("show 错题本");
        Assert.Contains("问题:" + question, notebook);
        Assert.Contains("正确:" + RightAnswers[question], notebook);
        Assert.Contains("错误:" + wrong, notebook);
        Assert.DoesNotContain("无题提示", notebook);
    }

    [Fact]
    public void TheWrongAnswerListShowsEachWronglyAnsweredQuestion()
    {
        Game game = Fight(2);
        var questions = new List<string>();
        for (int i = 0; i < 2; i++)
        {
            (string question, string label, _) = Ask(game, false);
            questions.Add(question);
            game.Do("click 答题 answer " + label);
            game.Do("wait 6");
        }
        game.Do("click 错题本按钮 OnClick");
        Assert.Contains("错题列表: 1." + questions[0] + "\n  2." + questions[1], game.Do("show 错题本"));
    }

    [Fact]
    public void TheNotebookPagesOnlyWhileEntriesAreLeft()
    {
        // Eight wrong answers fill the first page: there is no next page.
        Game game = Play.NewGame(2);
        PlayerPrefs.SetString("indexStr", "1|2|3|1|2|3|1|2");
        PlayerPrefs.SetString("AnswerStr", "2|2|2|2|2|2|2|2");
        game.Do("click 错题本按钮 OnClick");
        Assert.Equal("no active object 错题本/rightBtn", game.Do("show 错题本/rightBtn"));
        game.Do("click 错题本 closeUI");

        // A ninth one goes on the second page, alone.
        PlayerPrefs.SetString("indexStr", "1|2|3|1|2|3|1|2|3");
        PlayerPrefs.SetString("AnswerStr", "2|2|2|2|2|2|2|2|4");
        game.Do("click 错题本按钮 OnClick");
        game.Do("click 错题本 right");
        string page = game.Do("show 错题本/tx1");
        Assert.Contains("错误:13", page);
        Assert.DoesNotContain("沸点", page);
        Assert.Equal("no active object 错题本/rightBtn", game.Do("show 错题本/rightBtn"));
    }

    [Fact]
    public void DyingShowsTheDeathPanelAndDiamondsBuyLifeBack()
    {
        // Room 16: 尸王 strikes first; with no 闪避 the player never dodges.
        Game game = Fight(16, () => PlayerPrefs.SetInt("生命", 1));
        game.Do("wait 55");
        Assert.True(int.Parse(Pref(game, "生命")) <= 0);
        Assert.Equal(Vector3.zero, GameObject.Find("死亡UI").transform.localPosition);
        Assert.Contains("可复活3次", game.Do("show 死亡UI"));

        game.Do("click 死亡UI Btn2OnClick");
        PlayerPrefs.SetInt("钻石", 199);
        game.Do("click 复活提示 买了复活");
        Assert.True(int.Parse(Pref(game, "生命")) <= 0);
        PlayerPrefs.SetInt("钻石", 200);
        game.Do("click 复活提示 买了复活");
        Assert.Equal("0", Pref(game, "钻石"));
        Assert.Equal("800", Pref(game, "生命"));
        Assert.Equal("no active object 复活提示", game.Do("show 复活提示"));
        Assert.Equal("no active object 死亡UI", game.Do("show 死亡UI"));
    }

    [Fact]
    public void AFreeReviveGoesOnWithTheSavedGameAndWithNoneLeftTheEndGoesToTheTitle()
    {
        Game game = Play.NewGame(2);
        PlayerPrefs.SetInt("生命", 0);
        game.Do("click 死亡UI fuhuo");
        // "main" is loaded again, and the profession panel lets the chosen game go on.
        Assert.Equal(Game.MainSceneIndex, game.Scene);
        Assert.Equal("no active object 职业界面", game.Do("show 职业界面"));
        Assert.Equal("1", Pref(game, "复活次数"));
        Assert.Contains("生命文字: 500/800", game.Do("show 下底框"));
        Assert.Contains("面包: 3", game.Do("show Gridbag"));
        Assert.Contains("Text: 床", game.Do("show 建筑入口"));

        PlayerPrefs.SetInt("生命", 0);
        PlayerPrefs.SetInt("复活次数", 3);
        game.Do("click 死亡UI fuhuo");
        Assert.Equal("3", Pref(game, "复活次数"));
        Assert.Equal("0", Pref(game, "生命"));
        Assert.Contains("word: 复活次数已用完", game.Do("show 提示层"));
        game.Do("click 死亡UI Btn1OnClick");
        Assert.Equal(Game.TitleSceneIndex, game.Scene);
    }

    [Fact]
    public void EscapingEndsTheFightWithoutClearingTheRoom()
    {
        Game game = Fight(2);
        game.Do("wait 5");
        game.Do("click 战斗UI 逃跑");
        Assert.Equal("no active object 战斗UI", game.Do("show 战斗UI"));
        // The monster would have struck by now had the fight gone on.
        game.Do("wait 120");
        Assert.Equal("800", Pref(game, "生命"));
        Assert.Null(Pref(game, "消灭怪物数量"));
        Assert.Null(Pref(game, "current_guanqia/2"));
    }

    [Fact]
    public void AWeaponWithNoAmmunitionFallsBack()
    {
        // The pistol (6002) chosen and pistol shooting (tech 6, bullets 6003) learned; the bag has neither.
        Game game = Fight(2, () =>
        {
            PlayerPrefs.SetInt("选中装备1", 6002);
            PlayerPrefs.SetInt("科技远战", 6);
        });
        Assert.Equal("6006", Pref(game, "选中装备1"));
        game.Do("wait 25");
        Assert.Equal("1", Pref(game, "科技远战"));
        game.Do("wait 40");
        Assert.Equal("no active object 战斗UI", game.Do("show 战斗UI"));
        Assert.DoesNotContain("子弹", game.Do("show Gridbag"));
    }
}

using System.Linq;
using UnityEngine;
using Xunit;

public class ClockTests
{
    /// <summary>Whether the object is on screen (active in the scene).</summary>
    static bool Shown(string name) { return GameObject.Find(name) != null; }

    [Fact]
    public void HoursPassAndDrainTheNeeds()
    {
        Game game = Play.NewGame(2);
        game.Do("click 活过的天数 addHour 5");
        string clock = game.Do("show 活过的天数");
        Assert.Contains("dayTx: 第1天", clock);
        Assert.Contains("jijieTx: 春天", clock);
        Assert.Contains("shichenTx: 早上", clock);
        // Each hour costs 4 fullness and 10 stamina: from 800 and 520.
        string prefs = game.Do("prefs");
        Assert.Contains("hour = 6", prefs);
        Assert.Contains("满腹 = 780", prefs);
        Assert.Contains("体力 = 470", prefs);
    }

    [Fact]
    public void ANewDayShowsItsPopupTheTraderAndTheNeeds()
    {
        Game game = Play.NewGame(2);
        Assert.False(Shown("第几天UI"));
        game.Do("click 活过的天数 addHour 23");
        string popup = game.Do("show 第几天UI");
        Assert.Contains("daytx: 第2天", popup);
        Assert.Contains("des: 第2天：外面的丧尸越来越多了", popup);
        Assert.Contains("shangrenDes: 流浪商人来到了庇护所", popup);
        Assert.True(Shown("商人按钮"));
        // The new day redraws the status bar.
        string bar = game.Do("show 下底框");
        Assert.Contains("满腹文字: 708/800", bar);
        Assert.Contains("体力文字: 290/520", bar);
    }

    [Fact]
    public void ADayWithoutATraderKeepsTheButtonHiddenAtHome()
    {
        Game game = Play.NewGame(2);
        game.Do("click 活过的天数 addHour 24");
        Assert.True(Shown("商人按钮"));
        // Day 3 has no trader; coming back from the bed redraws the home screen.
        game.Do("click 活过的天数 addHour 24");
        game.Do("click 建筑入口 bed");
        game.Do("click 床界面 btnBack");
        Assert.False(Shown("商人按钮"));
    }

    [Fact]
    public void TheLastDayOfALaterYearIsStillWinter()
    {
        Game game = Play.NewGame(2);
        // Day 730 closes the second year.
        PlayerPrefs.SetInt("hour", 729 * 24);
        game.Do("click 活过的天数 addHour 1");
        string clock = game.Do("show 活过的天数");
        Assert.Contains("dayTx: 第730天", clock);
        Assert.Contains("jijieTx: 冬天", clock);
        Assert.Equal("当前季节 = 冬天", game.Do("prefs 当前季节"));
        game.Do("click 活过的天数 addHour 24");
        Assert.Contains("jijieTx: 春天", game.Do("show 活过的天数"));
    }

    [Fact]
    public void TheAttributePageShowsTheChosenProfessionEveryTraitAndItsSkills()
    {
        Game game = Play.NewGame(2);
        game.Do("click 人物头像 OnClick");
        // The father's row (zhiye row 1), not the mother's that the panel showed first.
        Assert.Contains("体质: 6\n感知: 3\n魅力: 2\n运气: 3\n灵巧: 4", game.Do("show 属性界面"));
        Assert.Contains("闪避: 0", game.Do("show 属性界面"));
        // The father's shadow, hair and (shown as light) eye traits; his forehead, horn and ears
        // are marked not to show.
        Assert.True(Shown("特性1") && Shown("特性2") && Shown("特性3"));
        Assert.False(Shown("特性4") || Shown("特性5") || Shown("特性6"));
        game.Do("click 属性界面 onclickBianyi 1");
        Assert.Contains("brief1: 爸爸的默认头发。", game.Do("show 属性界面"));

        game.Do("click 属性界面 gotojineng");
        Assert.False(Shown("属性界面"));
        // His own skills only (1 and 2), not the mother's 3 and 4.
        Assert.Equal("jineng/1 = 1\njineng/2 = 1", game.Do("prefs jineng/"));
        game.Do("click 技能(Clone) onclick");
        string skills = game.Do("show 技能界面");
        Assert.Equal(2, skills.Split('\n').Count(l => l == "等级: Lv1"));
        Assert.Contains("技能名称: 坚韧", skills);
    }

    [Fact]
    public void WithNoSavedEyeTheAttributePageShowsTheDefaultEyeTrait()
    {
        Game game = Play.NewGame(2);
        game.Do("click 清除数据 OnClick");
        game.Do("click 人物头像 OnClick");
        // No saved look: the eye slot takes the same light (29) as a saved eye, and its text shows.
        Assert.True(Shown("特性1") && Shown("特性2") && Shown("特性3"));
        game.Do("click 属性界面 onclickBianyi 2");
        Assert.Contains("brief1: 妈妈的默认眼睛。", game.Do("show 属性界面"));
    }

    [Fact]
    public void ATappedTraitSlotDescribesTheTraitItShows()
    {
        Game game = Play.NewGame(2);
        // A grown horn (16) is drawn in the fourth slot, after the hidden default forehead.
        PlayerPrefs.SetInt("emote/horn/id", 16);
        game.Do("click 人物头像 OnClick");
        Assert.True(Shown("特性4") && !Shown("特性5"));
        game.Do("click 属性界面 onclickBianyi 3");
        Assert.Contains("brief1: 变异：长出小角。", game.Do("show 属性界面"));
    }

    [Fact]
    public void AnEmptyNeedDrainsHealthInsteadAndShowsItsIcon()
    {
        Game game = Play.NewGame(2);
        // 200 hours empty fullness (800) and overdraw stamina; the new day clamps stamina to 0.
        game.Do("click 活过的天数 addHour 200");
        Assert.Contains("生命 = 800", game.Do("prefs 生命"));
        game.Do("click 活过的天数 addHour 1");
        Assert.Contains("生命 = 790", game.Do("prefs 生命"));
        Assert.Contains("满腹 = 0", game.Do("prefs 满腹"));
        Assert.Contains("体力 = 0", game.Do("prefs 体力"));
        Assert.True(Shown("无力"));
        game.Do("click 饥饿 OnClick");
        Assert.Contains("word: 你的肚子已经在咕咕叫", game.Do("show 提示层"));
    }

    [Fact]
    public void ALookResetHidesEveryPart()
    {
        Game game = Play.NewGame(2);
        Assert.True(Shown("前发2"));
        // Nothing in play sets the reset flag yet; the next new day's look applies it.
        PlayerPrefs.SetInt("变异恢复", 1);
        game.Do("click 活过的天数 addHour 23");
        Assert.True(Shown("身体2"));
        Assert.False(Shown("前发2") || Shown("阴影2") || Shown("眼睛2"));
        Assert.Equal("", game.Do("prefs 变异恢复"));
    }
}

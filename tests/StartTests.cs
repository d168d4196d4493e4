/*
 * Checks the way into play: the title's buttons, the loader's countdown, the main scene's table
 * loading and the kit that a new game puts in the bag.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void TheTitleStartButtonShowsTheStory()
    {
        // A fresh Game starts on the title screen.
        var game = new Game();
        game.Do("click 开始游戏 OnClick");
        Assert.Equal("no active object 初始界面", game.Do("show 初始界面"));
        Assert.Contains("末日降临", game.Do("show 故事界面"));
    }

    [Fact]
    public void TheMainSceneLoadsEveryTable()
    {
        Play.ToProfessionPanel();
        // The loaders run in a row with no catch: the last table is filled only if none threw.
        InitXml tables = GameObject.Find("Save").GetComponent<InitXml>();
        Assert.NotEmpty(tables.get_muchang_dic());
    }

    [Fact]
    public void ANewGameFillsTheBagWithTheProfessionsKit()
    {
        Game game = Play.NewGame(2);
        // Row 1 of zhiye.xml, the father: 面包:3 ... 木棒:1, 战地药包:1.
        string bag = game.Do("show Gridbag");
        Assert.Contains("面包: 3", bag);
        Assert.Contains("木棒: 1", bag);
        Assert.Contains("战地药包: 1", bag);
        // The kit fills 24 of the bag's 80 slots.
        Assert.Contains("包裹数量显示: 24/80", game.Do("show 背包界面"));
        Assert.Contains("bag_item_1_id = 1001", game.Do("prefs bag_item_1_id"));
        Assert.Contains("dayTx: 第1天", game.Do("show 活过的天数"));
    }

    [Fact]
    public void TheLoaderCountsUpThenOpensTheMainScene()
    {
        var game = new Game();
        game.Do("click 快速开始 OnClick");
        game.Do("wait 50");
        // After 50 waits the countdown is not done and the title scene is still open; 60 more
        // waits bring the main scene.
        Assert.Equal(Game.TitleSceneIndex, game.Scene);
        game.Do("wait 60");
        Assert.Equal(Game.MainSceneIndex, game.Scene);
    }
}

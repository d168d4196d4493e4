/*
 * Drives the guide and settings screens of a new father's game through the host's typed commands:
 * the tutorial's topics, the hint box for a locked workshop, story lines typed over frames, toasts
 * and channel lines, the settings labels, the about panel, the sound switches and clearing the
 * save. Each test starts its own game and reads the screens as "name: text" lines printed by the
 * show command, or checks whether a named object is still active.
 */
using UnityEngine;
using Xunit;

public class GuideTests
{
    /// <summary>
    /// Splitting into lines makes Assert.Contains match one whole "name: text" line rather than any
    /// substring of the screen.
    /// </summary>
    static string[] Lines(string shown) { return shown.Split('\n'); }

    /// <summary>
    /// GameObject.Find returns only active objects, so this turns false as soon as a panel is
    /// hidden.
    /// </summary>
    static bool Shown(string name) { return GameObject.Find(name) != null; }

    [Fact]
    public void TheTutorialPagesThroughItsTopics()
    {
        Game game = Play.NewGame(2);
        // The tutorial opens on its first topic; btnOnclick switches the intro text to the named
        // topic.
        game.Do("click 教程按钮 OnClick");
        Assert.Contains("介绍文字: 注意体力、满腹、水分和生命，吃东西、睡觉来恢复。", Lines(game.Do("show 教程界面")));
        game.Do("click 教程界面 btnOnclick 建造");
        Assert.Contains("介绍文字: 收集材料建造科技台、升级床铺和厨房。", Lines(game.Do("show 教程界面")));
        game.Do("click 教程界面 quit");
        Assert.False(Shown("教程界面"));
    }

    [Fact]
    public void ALockedWorkshopOpensTheHintBoxWithItsUnlockCount()
    {
        Game game = Play.NewGame(2);
        Transform box = GameObject.Find("引导提示框").transform;
        // The hint box is not hidden but parked at y -800; opening moves it to 0, and closing
        // moves it back.
        Assert.Equal(-800, box.localPosition.y);
        // The kill count set here is the first number in the unlock condition's "(12|20)".
        PlayerPrefs.SetInt("消灭怪物数量", 12);
        game.Do("click 建筑入口 niangjiutong");
        string[] hint = Lines(game.Do("show 引导提示框"));
        Assert.Contains("t1: 酒桶-解锁条件：消灭丧尸(12|20)", hint);
        Assert.Contains("t2: 酒桶可以制作生肉、蘑菇等物品", hint);
        Assert.Equal(0, box.localPosition.y);
        // The hint opens over the buildings, which stay on the main screen.
        Assert.Contains("Text: 床", game.Do("show 主界面的建筑"));
        game.Do("click 引导提示框 closeUI");
        Assert.Equal(-800, box.localPosition.y);
    }

    [Fact]
    public void AStoryLineIsTypedOutOverFramesThenTheQueuedOne()
    {
        Game game = Play.NewGame(2);
        game.Do("click 建筑入口 bofang 0");
        game.Do("wait 3");
        Assert.Equal("tishiwenzi: 这是个不错", game.Do("show 剧情OB"));
        // insertJuqing queues a second line while the first is still being typed.
        game.Do("click 剧情OB insertJuqing 听说城里的医院还有幸存者。");
        game.Do("wait 40");
        Assert.Equal("tishiwenzi: 这是个不错的庇护所，但是想真正运转起来，还得寻找材料，事不宜迟，我应该立即出发!", game.Do("show 剧情OB"));
        // Two seconds after the line ends, the queued line is typed out in its place, then the box hides.
        game.Do("wait 30");
        Assert.Equal("tishiwenzi: 听说城里的医院还有幸存者。", game.Do("show 剧情OB"));
        game.Do("wait 20");
        Assert.False(Shown("剧情OB"));
    }

    [Fact]
    public void AToastIsShownThenRemovedAndAChannelLineRisesAway()
    {
        Game game = Play.NewGame(2);
        // The ranch is locked, so tapping it shows a toast at once and saves nothing under
        // tishiwenzi.
        game.Do("click 建筑入口 muchang");
        Assert.Equal("word: 在商城购买牧场许可证方可开启", game.Do("show 提示层"));
        Assert.Equal("", game.Do("prefs tishiwenzi"));
        // Twenty waits later the toast has been removed and the layer shows nothing.
        game.Do("wait 20");
        Assert.Equal("", game.Do("show 提示层"));

        // A ranch's yield comes through channel 1 (a long production away); [ ] become rich-text tags.
        PlayerPrefs.SetString("tishiwenzi1", "你获得了[b]牛奶[/b]x2");
        // One frame is enough for the layer to pick up the saved channel line.
        game.Do("wait 1");
        Assert.Equal("tx: 你获得了<b>牛奶</b>x2", game.Do("show 提示层"));
        // After 125 waits the risen line's object is gone.
        game.Do("wait 125");
        Assert.False(Shown("提示文字"));
    }

    [Fact]
    public void TheSettingsLabelsAreSetFromTheLanTable()
    {
        Game game = Play.NewGame(2);
        string[] bar = Lines(game.Do("show 设置栏"));
        Assert.Contains("设置: 设置", bar);
        foreach (string key in new[] { "教程", "关于我们", "清除数据" }) Assert.Contains("Text: " + key, bar);
    }

    [Fact]
    public void AboutShowsItsTextAndCloses()
    {
        Game game = Play.NewGame(2);
        game.Do("click 关于我们按钮 OnClick");
        string[] about = Lines(game.Do("show 关于我们"));
        Assert.Contains("标题: 关于我们", about);
        Assert.Contains("正文: 一家小小的独立游戏工作室。", about);
        game.Do("click 关于我们 closeUI");
        Assert.False(Shown("关于我们"));
    }

    [Fact]
    public void TheSoundButtonsFlipTheirSettingAndTheMusicSwitchStopsTheMusic()
    {
        Game game = Play.NewGame(2);
        // The avatar opens the panel holding the sound and music buttons.
        game.Do("click 人物头像 OnClick");
        game.Do("click 音效开 OnClick");
        // 2 is saved for off and 1 for on; each tap swaps which of the two buttons is shown.
        Assert.Equal(2, PlayerPrefs.GetInt("音效"));
        Assert.True(Shown("音效关") && !Shown("音效开"));
        game.Do("click 音乐开 OnClick");
        game.Do("click 音效关 OnClick");
        Assert.Equal(1, PlayerPrefs.GetInt("音效"));
        Assert.Equal(2, PlayerPrefs.GetInt("音乐"));
        Assert.True(Shown("音效开") && !Shown("音效关") && Shown("音乐关") && !Shown("音乐开"));

        // The home music plays until the first tap of the switch.
        AudioSource music = GameObject.Find("Sound").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        // The switch saves 0 and stops the music; a second tap starts it again.
        game.Do("click Sound SoundSwitch");
        Assert.Equal(0, PlayerPrefs.GetInt("SoundSwitch"));
        Assert.False(music.isPlaying);
        game.Do("click Sound SoundSwitch");
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void ClearingTheDataWipesTheSave()
    {
        Game game = Play.NewGame(2);
        // The kit's first bag slot is saved before clearing, so the empty prefs output below shows
        // that every key was deleted.
        Assert.Equal("bag_item_1_id = 1001", game.Do("prefs bag_item_1_id"));
        game.Do("click 清除数据 OnClick");
        Assert.Equal("", game.Do("prefs"));
    }
}

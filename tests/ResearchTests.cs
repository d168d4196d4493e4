using UnityEngine;
using Xunit;

public class ResearchTests
{
    /// <summary>A new game with the father's kit (木头x8 铁片x3), the research screen open.</summary>
    static Game AtResearch()
    {
        Game game = Play.NewGame(2);
        // The 科技台 is built: the box's research button opens the screen.
        PlayerPrefs.SetInt("建筑科技台", 1);
        game.Do("click 箱子界面 openkeji");
        return game;
    }

    /// <summary>The shop's page of diamond techs, with that many diamonds.</summary>
    static void OpenDiamondTechs(Game game, int diamonds)
    {
        game.Do("click UIManager 商城open");
        game.Do("click 商城UI cailiaokuOpen");
        PlayerPrefs.SetInt("钻石", diamonds);
    }

    static int Pref(string key) { return PlayerPrefs.GetInt(key); }

    static initItem Stats() { return GameObject.Find("Gridbag").GetComponent<initItem>(); }

    [Fact]
    public void ResearchingATechSpendsMaterialsAndTimeAndRaisesTheLifeCap()
    {
        Game game = AtResearch();
        int hour = Pref("hour");
        game.Do("click 科技列表 btnListOnclick 服装2");
        Assert.Contains("cl1: <color=#53ab19>木头2/8</color>", game.Do("show 科技界面"));
        game.Do("click 防护服 levelUP");
        string bag = game.Do("show Gridbag");
        Assert.Contains("木头: 6", bag);
        Assert.Contains("铁片: 2", bag);
        Assert.Equal(hour + 3, Pref("hour"));
        Assert.Equal(1, Pref("/keji/5"));
        Assert.Equal(1, Pref("keji/done/10"));
        Assert.Equal(900, Stats().生命上限);
        // The top level refuses: nothing more is spent.
        Assert.Contains("描述内容: 已满级", game.Do("show 科技界面"));
        game.Do("click 防护服 levelUP");
        Assert.Contains("木头: 6", game.Do("show Gridbag"));
        Assert.Equal(hour + 3, Pref("hour"));
        Assert.Equal(1, Pref("/keji/5"));
    }

    [Fact]
    public void BuyingADiamondTechSpendsDiamondsAndMarksItDone()
    {
        Game game = Play.NewGame(2);
        OpenDiamondTechs(game, 100);
        game.Do("click 体力强化 levelUP");
        Assert.Equal(50, Pref("钻石"));
        Assert.Equal(1, Pref("/keji/30"));
        Assert.Equal(1, Pref("keji/done/16"));
        Assert.Equal(620, Stats().体力上限);
        // The top level refuses: no more diamonds go.
        game.Do("click 体力强化 levelUP");
        Assert.Equal(50, Pref("钻石"));
        Assert.Equal(1, Pref("/keji/30"));
    }

    [Fact]
    public void TooFewMaterialsOrDiamondsRefuse()
    {
        Game game = AtResearch();
        // 手枪射击 needs 铁片3, which the kit has, and 零件2, which it lacks.
        game.Do("click 科技列表 btnListOnclick 远战2");
        game.Do("click 手枪射击 levelUP");
        Assert.Contains("铁片: 3", game.Do("show Gridbag"));
        Assert.Equal(0, Pref("/keji/3"));
        // 生命强化 costs 80 diamonds.
        OpenDiamondTechs(game, 79);
        game.Do("click 生命强化 levelUP");
        Assert.Equal(79, Pref("钻石"));
        Assert.Equal(0, Pref("/keji/31"));
        Assert.Equal(800, Stats().生命上限);
    }

    [Fact]
    public void PickingAWeaponTechOnTheEquipmentPanelSetsTheKeyTheFightReads()
    {
        Game game = Play.NewGame(2);
        // 木棒术 was researched; the fists are picked until another row is.
        PlayerPrefs.SetInt("/keji/2", 1);
        game.Do("click 装备按钮 OnClick");
        string panel = game.Do("show 当前装备");
        Assert.Contains("武器名: 拳头", panel);
        Assert.Contains("武器名: 木棒术", panel);
        Assert.Equal(1, Pref("科技近战"));
        game.Do("click 木棒术 OnClick");
        Assert.Equal(3, Pref("科技近战"));
    }

    [Fact]
    public void PickingATechInBattleSetsTheKeyTheFightReads()
    {
        Game game = Play.NewGame(2);
        game.Do("click UIManager 小地图战斗 2");
        // 木棒术 was the melee tech; with no tech researched, every card offered is the fists (tech 1).
        PlayerPrefs.SetInt("科技近战", 3);
        game.Do("click 更换近程武器 OnClick");
        Assert.Equal("", game.Do("click 拳头 OnClick"));
        Assert.Equal(1, Pref("科技近战"));
    }
}

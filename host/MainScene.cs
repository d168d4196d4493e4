using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Build index 1, "main": the game. The core holds the managers that the code finds by name, the
/// profession panel, the status bar, the clock and the bag; each part (Main.*.cs) wires its
/// own panels onto them.
/// </summary>
public partial class MainScene : SceneBuilder
{
    protected GameObject canvas, save, gameManagerObject, uiManagerObject, sound, gridbag, bagPanel, clockObject;
    protected GameObject professionPanel, statusBar, alwaysShown, home;
    protected InitXml tables;
    protected GameManager gameManager;
    protected UIManager uiManager;
    protected initItem bag;
    protected time clock;
    protected GameObject itemPrefab, emptySlotPrefab, plusPrefab;

    public override void Build()
    {
        BuildCore();
        BuildBag();
        BuildClock();
        BuildShelter();
        BuildWorkshops();
        BuildResearch();
        BuildTrade();
        BuildOuting();
        BuildFight();
        BuildShop();
        BuildGuide();
        // Then each part points its fields at the other parts' objects, found by name.
        LinkBag();
        LinkClock();
        LinkShelter();
        LinkWorkshops();
        LinkResearch();
        LinkTrade();
        LinkOuting();
        LinkFight();
        LinkShop();
        LinkGuide();
    }

    partial void BuildBag();
    partial void BuildClock();
    partial void BuildShelter();
    partial void BuildWorkshops();
    partial void BuildResearch();
    partial void BuildTrade();
    partial void BuildOuting();
    partial void BuildFight();
    partial void BuildShop();
    partial void BuildGuide();
    partial void LinkBag();
    partial void LinkClock();
    partial void LinkShelter();
    partial void LinkWorkshops();
    partial void LinkResearch();
    partial void LinkTrade();
    partial void LinkOuting();
    partial void LinkFight();
    partial void LinkShop();
    partial void LinkGuide();

    /// <summary>An object of this scene by name, inactive ones too, or null.</summary>
    protected static GameObject Named(string name) { return FindInScene(name); }

    void BuildCore()
    {
        Obj("Main Camera").AddComponent<Camera>();
        save = Obj("Save");
        tables = save.AddComponent<InitXml>();
        Save saver = save.AddComponent<Save>();
        save.AddComponent<debuff>();
        sound = Obj("Sound");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundManager>();
        gameManagerObject = Obj("GameManager");
        gameManager = gameManagerObject.AddComponent<GameManager>();
        uiManagerObject = Obj("UIManager");
        uiManager = uiManagerObject.AddComponent<UIManager>();
        uiManager.saveob = save;
        canvas = Obj("Canvas");

        // The bag: its grid's children are the slots, built from the save by bag_restore.
        bagPanel = Obj("背包界面", canvas);
        gridbag = Obj("Gridbag", bagPanel);
        grids.Add(gridbag);
        bag = gridbag.AddComponent<initItem>();
        saver.grid = gridbag;
        bag.SaveOb = save;
        bag.GameM = gameManagerObject;
        bag.背包 = gridbag;
        bag.包裹数量显示 = Label(bagPanel, "包裹数量显示");
        itemPrefab = Prefab("物品");
        item slot = itemPrefab.AddComponent<item>();
        // The slot's own label is its count, so the screen reads "<item name>: <count>".
        slot.textnum = itemPrefab.AddComponent<Text>();
        slot.img = Obj("图标", itemPrefab).AddComponent<Image>();
        slot.底框 = itemPrefab.AddComponent<Image>();
        slot.kuang = Obj("选中框", itemPrefab, false);
        slot.equipkuang = Obj("装备框", itemPrefab, false);
        slot.gameM = gameManagerObject;
        bag.item = itemPrefab;
        emptySlotPrefab = Prefab("箱子空格");
        bag.空格子 = emptySlotPrefab;
        plusPrefab = Prefab("箱子加号");
        plusPrefab.AddComponent<箱子加号>();
        bag.加号 = plusPrefab;
        gameManager.grid = gridbag;
        gameManager.BagUI = bagPanel;
        gameManager.saveob = save;
        gameManager.soundOB = sound;

        // The status bar, the clock and the shelter's screen show once a profession is chosen.
        statusBar = Obj("下底框", canvas, false);
        bianyi look = statusBar.AddComponent<bianyi>();
        look.saveob = save;
        statusBar.AddComponent<renwuzhuangtai>().gridbag = gridbag;
        alwaysShown = Obj("始终存在", canvas, false);
        clockObject = Obj("活过的天数", alwaysShown);
        clock = clockObject.AddComponent<time>();
        clock.bianyiob = statusBar;
        clock.dayTx = Label(clockObject, "dayTx");
        clock.jijieTx = Label(clockObject, "jijieTx");
        clock.shichenTx = Label(clockObject, "shichenTx");
        gameManager.timeOB = clockObject;
        // A trader's day shows the trader's button, which opens his trade (shangrenMsg, hiding
        // itself, as on the market's stalls); a new day shows its popup, which its 关闭 closes.
        clock.商人OB = clock.商人按钮 = Obj("商人按钮", clockObject, false);
        shangrenMsg trader = clock.商人OB.AddComponent<shangrenMsg>();
        trader.saveob = save;
        trader.grid = gridbag;
        trader.shangrenName = Label(clock.商人OB, "shangrenName");
        clock.第几天UI = Obj("第几天UI", canvas, false);
        daytaps newDay = clock.第几天UI.AddComponent<daytaps>();
        newDay.daytx = Label(clock.第几天UI, "daytx");
        newDay.des = Label(clock.第几天UI, "des");
        newDay.shangrenDes = Label(clock.第几天UI, "shangrenDes");
        Button("关闭", clock.第几天UI, () => clock.第几天UI.SetActive(false));
        home = Obj("主界面的建筑", canvas, false);

        professionPanel = Obj("职业界面", canvas);
        zhiye profession = professionPanel.AddComponent<zhiye>();
        profession.saveob = save;
        profession.NextUI = home;
        profession.下底框 = statusBar;
        profession.始终存在 = alwaysShown;
        profession.bianyiOB = statusBar;
        profession.职业名称 = Label(professionPanel, "职业名称");
        profession.职业天赋 = Label(professionPanel, "职业天赋");
        profession.开局携带 = Label(professionPanel, "开局携带");
        profession.miaoshu = Label(professionPanel, "miaoshu");
        profession.zhiyeImageList = new List<Image> { Obj("职业图片", professionPanel).AddComponent<Image>() };
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bag's item panel, the storage box and the medkit button. The panels are hidden by
/// position, as the code moves them: the item panel sits off screen until a tap shows it, and the
/// box stays active, parked left, until openboxandbag or onlyopenbox brings it in.
/// </summary>
public partial class MainScene
{
    protected GameObject itemPanel, boxPanel, boxGrid;
    protected MyBox box;

    partial void BuildBag()
    {
        // Where MyBox.close leaves the bag: at the right, so a tap shows the item panel.
        bagPanel.transform.localPosition = new Vector2(900, -70);

        // The item panel; each need label sits in its own row, which shuaxinshuxing hides at 0.
        itemPanel = Obj("道具属性框", canvas);
        itemPanel.transform.localPosition = new Vector2(2000, 0);
        itemPanel.AddComponent<shuxinglan>();
        gameManager.道具属性框 = itemPanel;
        gameManager.属性类型 = Label(itemPanel, "属性类型");
        gameManager.物品名 = Label(itemPanel, "物品名");
        gameManager.物品描述 = Label(itemPanel, "物品描述");
        gameManager.体力条 = Label(Obj("体力", itemPanel), "体力条");
        gameManager.精神条 = Label(Obj("精神", itemPanel), "精神条");
        gameManager.感染条 = Label(Obj("感染", itemPanel), "感染条");
        gameManager.满腹条 = Label(Obj("满腹", itemPanel), "满腹条");
        gameManager.水分条 = Label(Obj("水分", itemPanel), "水分条");
        gameManager.生命条 = Label(Obj("生命", itemPanel), "生命条");
        gameManager.温度条 = Label(Obj("温度", itemPanel), "温度条");
        gameManager.耐久条 = Label(Obj("耐久", itemPanel), "耐久条");
        // GameManager.useItem finds it by name and hides it when a box stack is used up.
        Obj("右下底图", itemPanel).AddComponent<Image>();
        gameManager.使用按钮 = Obj("使用按钮", itemPanel, false);
        gameManager.按钮名 = Label(gameManager.使用按钮, "按钮名", "使用");

        // The box: active, parked where MyBox.close leaves it, so bag taps don't store yet.
        boxPanel = Obj("箱子界面", canvas);
        boxPanel.transform.localPosition = new Vector2(-1067, -172);
        boxGrid = Obj("箱子格子", boxPanel);
        grids.Add(boxGrid);
        box = boxPanel.AddComponent<MyBox>();
        box.GameM = gameManagerObject;
        box.SaveOb = save;
        box.箱子UI = boxPanel;
        box.gridBox = boxGrid;
        box.gridBag = gridbag;
        box.背包 = bagPanel;
        box.箱子物品 = itemPrefab;
        box.空格子 = emptySlotPrefab;
        box.加号 = plusPrefab;
        box.mask = Obj("mask", boxPanel, false);
        box.升级UI = Obj("升级UI", boxPanel, false);
        box.主界面建筑 = home;
        gameManager.BoxUI = boxPanel;
        gameManager.BoxGrid = boxGrid;
        gameManager.加号 = plusPrefab;
        bag.箱子 = boxGrid;
        bag.箱子UI = boxPanel;

        // The medkit button beside the clock: "X<count>" of 战地药包.
        GameObject medkit = Obj("医疗箱", alwaysShown);
        yiliaoxiang medkitButton = medkit.AddComponent<yiliaoxiang>();
        medkitButton.GameManager = gameManagerObject;
        medkitButton.tx = Label(medkit, "tx");
    }
}

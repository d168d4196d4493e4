using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The workshops: the kitchen (chuju), the work table with its three tiers (maketable, maketableBtn,
/// the maketablemsg row, itemget) and the production panel that the ranch, wine barrel, distiller
/// and trap share (muchang with four boxes, the muchangmsg row).
/// </summary>
public partial class MainScene
{
    GameObject kitchenPanel, workTablePanel, workTableGrid, productionPanel, productionGrid;
    maketable workTable;
    muchang production;

    partial void BuildWorkshops()
    {
        BuildKitchen();
        BuildWorkTable();
        BuildProduction();
    }

    void BuildKitchen()
    {
        // While the kitchen shows, a bag tap puts the stack in a free slot (GameManager.select).
        kitchenPanel = Obj("厨房界面", canvas, false);
        gameManager.ChujuUI = kitchenPanel;
        chuju kitchen = kitchenPanel.AddComponent<chuju>();
        kitchen.主界面 = home;
        kitchen.SaveOb = save;
        kitchen.gridBag = gridbag;
        kitchen.时间ob = clockObject;
        kitchen.名称 = Label(kitchenPanel, "名称");
        kitchen.描述 = Label(kitchenPanel, "描述");
        kitchen.名称下一级 = Label(kitchenPanel, "名称下一级");
        kitchen.材料 = Label(kitchenPanel, "材料");
        kitchen.升级按钮 = Obj("升级按钮", kitchenPanel);
        // item_to_bag tells the slots apart by these names; each slot shows its count.
        kitchen.物品1 = Icon(kitchenPanel, "物品1", false);
        kitchen.物品1数量 = Label(kitchen.物品1, "物品1数量");
        kitchen.物品2 = Icon(kitchenPanel, "物品2", false);
        kitchen.物品2数量 = Label(kitchen.物品2, "物品2数量");
        kitchen.合成物品 = Icon(kitchenPanel, "合成物品", false);
        kitchen.物品3数量 = Label(kitchen.合成物品, "物品3数量");
        // The bar shows once the two ingredients make a recipe: the dish, how many, the hours.
        kitchen.烹饪制作条 = Obj("烹饪制作条", kitchenPanel, false);
        kitchen.合成物品名 = Label(kitchen.烹饪制作条, "合成物品名");
        kitchen.合成物品描述 = Label(kitchen.烹饪制作条, "合成物品描述");
        kitchen.数字 = Label(kitchen.烹饪制作条, "数字");
        kitchen.耗费时间 = Label(kitchen.烹饪制作条, "耗费时间");
    }

    void BuildWorkTable()
    {
        // show() clears the grid's children and fills it with recipe rows; each row finds the
        // maketable on its parent.
        workTablePanel = Obj("制造台界面", canvas, false);
        workTableGrid = Obj("制造台列表", workTablePanel);
        grids.Add(workTableGrid);
        workTable = workTableGrid.AddComponent<maketable>();
        workTable.TimeOB = clockObject;
        workTable.GM = gameManagerObject;
        workTable.SaveOb = save;
        workTable.背包 = gridbag;
        workTable.边框信息物品名 = Label(workTablePanel, "边框信息物品名");
        workTable.边框信息所需材料 = Label(workTablePanel, "边框信息所需材料");
        workTable.边框信息所需时间 = Label(workTablePanel, "边框信息所需时间");
        workTable.数字 = Label(workTablePanel, "数字");
        // The crafted item waits here until tapped into the bag.
        GameObject output = Icon(workTablePanel, "制造产物", false);
        itemget take = output.AddComponent<itemget>();
        take.背包 = gridbag;
        take.itemNumtxt = Label(output, "itemNumtxt");
        workTable.合成物品 = output;

        GameObject row = Prefab("制造台信息条");
        maketablemsg recipe = row.AddComponent<maketablemsg>();
        recipe.物品名字 = Label(row, "物品名字");
        recipe.所需材料 = Label(row, "所需材料");
        recipe.描述内容 = Label(row, "描述内容");
        workTable.制造台信息条 = row;
        workTableGrid.AddComponent<RowNames>().label = r => r.GetComponent<maketablemsg>().物品名字.text;
        Button("返回", workTablePanel, () => { workTablePanel.SetActive(false); home.SetActive(true); });

        // The tiers, each opening its id range once enough zombies are killed: the med box, the
        // kitchen bench and the make table.
        foreach ((string name, int minNum) in new[] { ("制造台按钮_医疗箱", 10001), ("制造台按钮_厨房", 20001), ("制造台按钮", 30001) })
        {
            maketableBtn tier = Icon(home, name).AddComponent<maketableBtn>();
            tier.minNum = minNum;
            tier.主界面建筑 = home;
            tier.制造台 = workTablePanel;
            tier.gridbag = workTableGrid;
        }
    }

    void BuildProduction()
    {
        // As the work table: show(base id) refills the grid with rows; the boxes sit beside it.
        productionPanel = Obj("牧场界面", canvas, false);
        productionGrid = Obj("牧场列表", productionPanel);
        grids.Add(productionGrid);
        production = productionGrid.AddComponent<muchang>();
        production.主界面 = home;
        production.牧场ui = productionPanel;
        production.SaveOb = save;
        production.GM = gameManagerObject;
        production.背包 = gridbag;
        production.抬头文字 = Label(productionPanel, "抬头文字");
        production.周期 = Label(productionPanel, "周期");
        // Each box: a frame holding the product's icon and a progress bar whose parent show() hides.
        var frames = new GameObject[4];
        var boxes = new GameObject[4];
        var bars = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            frames[i] = Obj("物品框" + (i + 1), productionPanel);
            boxes[i] = Icon(frames[i], "box" + (i + 1), false);
            bars[i] = Obj("进度条" + (i + 1), Obj("进度" + (i + 1), frames[i], false));
        }
        production.物品框1 = frames[0];
        production.物品框2 = frames[1];
        production.物品框3 = frames[2];
        production.物品框4 = frames[3];
        production.box1 = boxes[0];
        production.box2 = boxes[1];
        production.box3 = boxes[2];
        production.box4 = boxes[3];
        production.进度条1 = bars[0];
        production.进度条2 = bars[1];
        production.进度条3 = bars[2];
        production.进度条4 = bars[3];

        GameObject row = Prefab("牧场信息条");
        muchangmsg product = row.AddComponent<muchangmsg>();
        product.物品名字 = Label(row, "物品名字");
        product.所需材料 = Label(row, "所需材料");
        product.周期 = Label(row, "周期");
        product.描述内容 = Label(row, "描述内容");
        production.牧场信息条 = row;
        productionGrid.AddComponent<RowNames>().label = r => r.GetComponent<muchangmsg>().物品名字.text;
    }

    partial void LinkWorkshops()
    {
        workTable.箱子 = Named("箱子格子");
        production.箱子 = Named("箱子格子");
    }
}

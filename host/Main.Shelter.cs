using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The shelter: the build list (建筑界面), the hub on the home screen (建筑入口) with its unlock
/// icons, hint box and story line, the bed, the toilet and the bath. Labels and buttons that the
/// code only sets are left to the generic fill, which names them after their fields.
/// </summary>
public partial class MainScene
{
    buildingBtn hub;
    building buildList;

    partial void BuildShelter()
    {
        // The hub: its icons show once their 建筑标记<name> flag is set (the box always shows).
        GameObject hubObject = Obj("建筑入口", home);
        hub = hubObject.AddComponent<buildingBtn>();
        hub.GameM = gameManagerObject;
        hub.gridBag = gridbag;
        hub.SaveOb = save;
        hub.SoundOB = sound;
        hub.主界面建筑 = home;
        hub.商人OB = clock.商人OB;
        hub.商人按钮 = clock.商人按钮;
        hub.btnList = new List<GameObject>();
        foreach (string name in new[] { "床", "科研台", "厨房", "制造台", "蒸馏器", "酿酒桶", "箱子" })
        {
            GameObject icon = Obj(name, hubObject);
            icon.AddComponent<Image>();
            icon.AddComponent<checkActive>();
            Label(icon, "Text", name);
            hub.btnList.Add(icon);
        }
        GameObject HubIcon(string name) { return hub.btnList.Find(o => o.name == name); }
        hub.科技按钮 = HubIcon("科研台");
        hub.厨房 = HubIcon("厨房");
        hub.医疗包 = HubIcon("制造台");
        hub.DistillOB = HubIcon("蒸馏器");
        hub.WineOB = HubIcon("酿酒桶");
        // The story line types itself out, then hides.
        hub.剧情OB = Obj("剧情OB", canvas, false);
        juqing story = hub.剧情OB.AddComponent<juqing>();
        story.SaveOb = save;
        story.tishiwenzi = Label(hub.剧情OB, "tishiwenzi");

        // The build list, opened by UIManager.建筑open: a row for each unbuilt building.
        GameObject buildPanel = Obj("建筑界面", canvas, false);
        uiManager.建筑 = buildPanel;
        buildList = buildPanel.AddComponent<building>();
        buildList.SaveOb = save;
        buildList.背包 = gridbag;
        buildList.建筑背景 = Obj("建筑背景", buildPanel);
        grids.Add(buildList.建筑背景);
        buildList.buildbtnList = hub.btnList;
        buildList.建筑信息条 = Prefab("建筑信息条");
        buildList.建筑信息条.AddComponent<buildingmsg>().gridBag = gridbag;

        // The bed, the toilet (its dung is picked up into the bag) and the bath, over the home screen.
        hub.床铺 = Obj("床界面", canvas, false);
        bed bedPanel = hub.床铺.AddComponent<bed>();
        bedPanel.TimeOB = clockObject;
        bedPanel.SaveOb = save;
        bedPanel.gridBag = gridbag;
        bedPanel.床铺UI = hub.床铺;
        bedPanel.主界面UI = home;
        hub.厕所 = Obj("厕所界面", canvas, false);
        cesuo toilet = hub.厕所.AddComponent<cesuo>();
        toilet.SaveOb = save;
        toilet.主界面 = home;
        toilet.厕所UI = hub.厕所;
        toilet.粪便 = Obj("粪便收集", hub.厕所, false);
        toilet.粪便.AddComponent<fenbiansouji>().gridbag = gridbag;
        Label(toilet.粪便, "Text", "粪便");
        GameObject bathPanel = Obj("浴室界面", canvas, false);
        yushi bath = bathPanel.AddComponent<yushi>();
        bath.SaveOb = save;
        bath.浴室UI = bathPanel;
        Button("浴室按钮", hubObject, () => bathPanel.SetActive(true));
    }

    partial void LinkShelter()
    {
        // The workshops' panels, the outing screen, the unlock hints and the home camera.
        hub.炊具 = Named("厨房界面");
        hub.科技 = Named("科技界面");
        hub.牧场 = Named("牧场界面");
        hub.牧场grid = Named("牧场列表");
        hub.外出 = Named("外出界面");
        hub.提示框 = Named("引导提示框");
        hub.摄像机 = Named("Main Camera");
        // The make table's tiers are tinted by what the bag and box hold.
        hub.医疗包 = Named("制造台按钮_医疗箱");
        hub.厨房 = Named("制造台按钮_厨房");
        buildList.箱子 = Named("箱子格子");
        hub.商人模型 = clock.商人模型;
    }
}

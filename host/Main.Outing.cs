using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Going out: the world map (外出界面, its 3D regions and their map buttons under 建筑按钮, the
/// marker 小圆点), a region's rooms (冒险界面), gathering and scavenging (采集ui, 拾荒ui), quests
/// (小地图任务ui, 任务奖励UI) and the region's loot store (通用掉落模板).
/// </summary>
public partial class MainScene
{
    GameObject regionPanel;
    外出ui outing;
    job quest;

    partial void BuildOuting()
    {
        // The 3D regions, named as MapSources names: btnGetTxt finds them by name, so they come
        // before their buttons (same names) in Find's order. The shelter is "Jamba Juice".
        GameObject world = Obj("世界地图");
        var regions = new List<GameObject>();
        foreach ((string name, float x, float y) in new[] { ("Jamba Juice", 0f, 25f), ("超市", 0f, 145f), ("医院", 120f, 145f), ("警察局", 120f, 265f) })
        {
            GameObject region = Obj(name, world);
            region.transform.localPosition = new Vector3(x, y, 0);
            region.AddComponent<fangxiang>();
            Obj("锚点", region);
            regions.Add(region);
        }
        // The enemy stands in the room of the region last chosen; it starts at the shelter.
        GameObject enemy = Obj("enemy");
        findroom room = enemy.AddComponent<findroom>();
        room.enemy = enemy;
        room.ca = Obj("房间镜头", world);
        room.target = regions[0];
        room.point = regions[0].transform.GetChild(0).gameObject;

        // The map's buttons over the regions, with the marker and its target, which "clear" keeps.
        GameObject mapButtons = Obj("建筑按钮");
        grids.Add(mapButtons);
        copyMapList buttons = mapButtons.AddComponent<copyMapList>();
        buttons.buildList = regions;
        buttons.建筑相机 = Obj("地图相机", world).AddComponent<Camera>();
        GameObject marker = Obj("小圆点", mapButtons, false);
        buttons.xiaoyuandian = marker;
        GameObject mapButton = Prefab("地图按钮");
        buttons.btn = mapButton.AddComponent<Button>();
        btnGetTxt label = mapButton.AddComponent<btnGetTxt>();
        label.thisBtn = mapButton.AddComponent<Image>();
        label.tx = Label(mapButton, "tx");
        label.pictrue = Obj("pictrue", mapButton);
        label.pictrue.AddComponent<Image>();

        GameObject outingPanel = Obj("外出界面", canvas, false);
        outing = outingPanel.AddComponent<外出ui>();
        mapsource list = outingPanel.AddComponent<mapsource>();
        list.SaveOb = save;
        list.建筑按钮 = mapButtons;
        // The region rows behind the buttons: hidden, so Find passes their names by.
        list.gridMap = Obj("地图列表", outingPanel, false);
        grids.Add(list.gridMap);
        list.地点模板 = Prefab("地点模板");
        mapMsg row = list.地点模板.AddComponent<mapMsg>();
        row.img = list.地点模板.AddComponent<Image>();
        row.副本图片文字 = Label(list.地点模板, "副本图片文字");
        row.副本描述文字 = Label(list.地点模板, "副本描述文字");
        row.耗时文字 = Label(list.地点模板, "耗时文字");
        xiaoyuandian walker = marker.AddComponent<xiaoyuandian>();
        walker.GameM = gameManagerObject;
        walker.gridBag = gridbag;
        walker.gridMap = list.gridMap;
        walker.target = Obj("小圆点目标", mapButtons);
        Obj("回庇护所", outingPanel).AddComponent<回家msg>();
        outing.GameM = gameManagerObject;
        outing.gridBag = gridbag;
        outing.小圆点 = marker;
        outing.背包 = bagPanel;

        GameObject info = Obj("关卡信息UI", canvas, false);
        guanqiaxinxi infoPanel = info.AddComponent<guanqiaxinxi>();
        infoPanel.saveOB = save;
        infoPanel.小圆点 = marker;
        infoPanel.tx = Label(info, "tx");
        infoPanel.关卡描述 = Label(info, "关卡描述");
        infoPanel.达到时间 = Label(info, "达到时间");
        infoPanel.掉落图片所有 = Obj("掉落图片所有", info);
        infoPanel.imageList = new List<GameObject>();
        for (int i = 1; i <= 4; i++)
        {
            GameObject icon = Obj("掉落" + i, infoPanel.掉落图片所有);
            icon.AddComponent<Image>();
            infoPanel.imageList.Add(icon);
        }
        uiManager.关卡信息UI = info;

        // The region view: the first uncleared fight, the rooms, and the region's loot store.
        regionPanel = Obj("冒险界面", canvas, false);
        mapsmall view = regionPanel.AddComponent<mapsmall>();
        view.saveob = save;
        view.冒险UI = regionPanel;
        view.外出UI = outingPanel;
        view.gridMapSmall = Obj("房间列表", regionPanel);
        grids.Add(view.gridMapSmall);
        outing.冒险ui = regionPanel;
        uiManager.小地图 = regionPanel;
        view.firstUI = Obj("关卡详情", regionPanel);
        diyiguanqia first = view.firstUI.AddComponent<diyiguanqia>();
        first.titleMsg = Label(view.firstUI, "titleMsg");
        first.gongji = Label(view.firstUI, "gongji");
        first.hp = Label(view.firstUI, "hp");
        first.speed = Label(view.firstUI, "speed");
        GameObject store = Obj("通用掉落模板", regionPanel, false);
        dropPannel loot = store.AddComponent<dropPannel>();
        loot.saveob = save;
        loot.gridbag = gridbag;
        loot.背包 = bagPanel;
        (loot.ob1, loot.ob1numtxt) = Slot(store, "OB1");
        (loot.ob2, loot.ob2numtxt) = Slot(store, "OB2");
        (loot.ob3, loot.ob3numtxt) = Slot(store, "OB3");
        (loot.ob4, loot.ob4numtxt) = Slot(store, "OB4");
        (loot.ob5, loot.ob5numtxt) = Slot(store, "OB5");
        (loot.ob6, loot.ob6numtxt) = Slot(store, "OB6");
        (loot.ob7, loot.ob7numtxt) = Slot(store, "OB7");
        (loot.ob8, loot.ob8numtxt) = Slot(store, "OB8");
        first.droppannelOb = store;
        gameManager.通用掉落模板 = store;

        // The room templates that InitRoom lists.
        view.狩猎模板 = Prefab("狩猎模板");
        view.狩猎模板.AddComponent<狩猎模板>().name = Label(view.狩猎模板, "name");
        view.采集物模板 = Prefab("采集物模板");
        采集物模板 gather = view.采集物模板.AddComponent<采集物模板>();
        gather.name = Label(view.采集物模板, "name");
        gather.总量 = Label(view.采集物模板, "总量");
        gather.采集获得物 = Label(view.采集物模板, "采集获得物");
        gather.需求 = Label(view.采集物模板, "需求");
        view.拾荒模板 = Prefab("拾荒模板");
        view.拾荒模板.AddComponent<拾荒模板>().需求 = Label(view.拾荒模板, "需求");
        view.任务模板 = Prefab("任务模板");
        任务模板 task = view.任务模板.AddComponent<任务模板>();
        task.Name_txt = Label(view.任务模板, "Name_txt");
        task.des1_txt = Label(view.任务模板, "des1_txt");

        // Gathering and scavenging share the drop panel's component, caiji.
        uiManager.采集ui = DropsPanel("采集ui");
        uiManager.拾荒ui = DropsPanel("拾荒ui");

        GameObject questPanel = Obj("小地图任务ui", canvas, false);
        quest = questPanel.AddComponent<job>();
        quest.背包 = gridbag;
        quest.小地图UI = regionPanel;
        quest.Name_txt = Label(questPanel, "Name_txt");
        quest.des2_txt = Label(questPanel, "des2_txt");
        quest.需求1描述 = Label(questPanel, "需求1描述");
        quest.需求2描述 = Label(questPanel, "需求2描述");
        quest.需求3描述 = Label(questPanel, "需求3描述");
        quest.按钮描述1 = Label(questPanel, "按钮描述1");
        quest.按钮描述2 = Label(questPanel, "按钮描述2");
        quest.按钮描述3 = Label(questPanel, "按钮描述3");
        uiManager.小地图任务ui = questPanel;

        GameObject reward = Obj("任务奖励UI", canvas, false);
        jobdrop rewards = reward.AddComponent<jobdrop>();
        rewards.saveob = save;
        rewards.gridbag = gridbag;
        rewards.小地图UI = regionPanel;
        rewards.npcname = Label(reward, "npcname");
        rewards.npcdes = Label(reward, "npcdes");
        (rewards.ob1, rewards.ob1numtxt) = Slot(reward, "ob1");
        (rewards.ob2, rewards.ob2numtxt) = Slot(reward, "ob2");
        (rewards.ob3, rewards.ob3numtxt) = Slot(reward, "ob3");
        (rewards.ob4, rewards.ob4numtxt) = Slot(reward, "ob4");
        quest.任务掉落UI = reward;
        gameManager.任务奖励UI = reward;
    }

    /// <summary>A drop slot, named as the code tells slots apart: its icon, and its count as its own label.</summary>
    static (GameObject, Text) Slot(GameObject parent, string name)
    {
        GameObject slot = Obj(name, parent, false);
        slot.AddComponent<Image>();
        return (slot, slot.AddComponent<Text>());
    }

    GameObject DropsPanel(string name)
    {
        GameObject panel = Obj(name, canvas, false);
        caiji drops = panel.AddComponent<caiji>();
        drops.saveob = save;
        drops.gridbag = gridbag;
        drops.采集ui = panel;
        drops.冒险ui = regionPanel;
        (drops.ob1, drops.ob1numtxt) = Slot(panel, "OB1");
        (drops.ob2, drops.ob2numtxt) = Slot(panel, "OB2");
        (drops.ob3, drops.ob3numtxt) = Slot(panel, "OB3");
        (drops.ob4, drops.ob4numtxt) = Slot(panel, "OB4");
        return panel;
    }

    partial void LinkOuting()
    {
        // The fight, and the camera views.
        uiManager.战斗ui = Named("战斗UI");
        outing.摄像机 = Named("Main Camera");
        // Coming home shows again the shelter's screen that the hub hid on the way out.
        outing.建筑ob = home;
        quest.箱子 = Named("箱子格子");
    }
}

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Research and equipment: the equipment panel (当前装备), the in-battle tech pick (科技选择), the
/// research screen (科技界面, kejiable with its kejibanner rows) and the diamond techs (材料库界面).
/// </summary>
public partial class MainScene
{
    GameObject equipmentPanel, techPickPanel, weaponChangeButton, battleEquipButton, researchPanel, diamondPanel;
    zhuangbeigenghuan equipment;
    kejibox techPick;
    kejiable research;

    partial void BuildResearch()
    {
        // The equipment panel lists the owned weapon techs, one bannerWeapon row each.
        equipmentPanel = Obj("当前装备", canvas, false);
        equipment = equipmentPanel.AddComponent<zhuangbeigenghuan>();
        equipment.SaveOB = save;
        equipment.grid = Obj("装备列表", equipmentPanel);
        grids.Add(equipment.grid);
        equipment.没装备时的描述 = Label(equipmentPanel, "没装备时的描述", "暂无科技武器").gameObject;
        equipment.jinweapon = Icon(equipmentPanel, "近战科技");
        equipment.yuanweapon = Icon(equipmentPanel, "远程科技");
        equipment.战斗科技图片1 = Icon(equipmentPanel, "战斗科技图片1");
        equipment.战斗科技图片2 = Icon(equipmentPanel, "战斗科技图片2");
        GameObject weaponRow = Prefab("bannerWeapon");
        bannerWeapon row = weaponRow.AddComponent<bannerWeapon>();
        row.name = Label(weaponRow, "武器名");
        row.des = Label(weaponRow, "武器描述");
        row.Icon = Icon(weaponRow, "图标");
        equipment.bannerWeapon = weaponRow;
        equipment.grid.AddComponent<RowNames>().label = r => r.GetComponent<bannerWeapon>().name.text;
        // The panel is hidden, so its buttons call openUI (at home) and openUI2 (in battle).
        Button("装备按钮", home, equipment.openUI);

        // In battle: the change button offers four techs as cards; the card's chooser panel is
        // three levels above it (kejiboxOB hides transform.parent.parent.parent).
        techPickPanel = Obj("科技选择", canvas, false);
        GameObject cards = Obj("科技卡片", Obj("科技选择框", techPickPanel));
        grids.Add(cards);
        techPick = cards.AddComponent<kejibox>();
        techPick.SaveOB = save;
        techPick.科技OB = Prefab("科技卡");
        techPick.科技OB.AddComponent<kejiboxOB>();
        Icon(techPick.科技OB, "图标");
        weaponChangeButton = Obj("更换近程武器", canvas);
        WeaponChange change = weaponChangeButton.AddComponent<WeaponChange>();
        change.kejiUI = techPickPanel;
        change.kejiboxGrid = cards;
        battleEquipButton = Button("更换装备", canvas, equipment.openUI2);

        // The research screen: tabs 0-4 are the selected looks, 5-9 the tab buttons by bigType
        // (kejiable.btnListOnclick); its list holds the rows that show() fills in turn.
        researchPanel = Obj("科技界面", canvas, false);
        var tabs = new List<GameObject>();
        foreach (string tab in new[] { "近战1", "远战1", "弹药1", "服装1", "其他1", "近战2", "远战2", "弹药2", "服装2", "其他2" })
            tabs.Add(Obj(tab, researchPanel));
        GameObject list = Obj("科技列表", researchPanel);
        grids.Add(list);
        research = list.AddComponent<kejiable>();
        research.btnList = tabs;
        research.SaveOb = save;
        research.GM = gameManagerObject;
        research.Gridbag = gridbag;
        research.时间ob = clockObject;
        research.MyList = new List<GameObject>();
        // Back to what it covered: the box, when the box opened it, else the shelter's screen.
        Button("返回", researchPanel, () => { researchPanel.SetActive(false); (boxPanel.activeSelf ? home : boxPanel).SetActive(true); });
        for (int i = 1; i <= 4; i++)
        {
            GameObject bar = Obj("科技条" + i, list, false);
            bar.AddComponent<kejibanner>();
            research.MyList.Add(bar);
        }

        // The diamond techs: cailiaoku makes a kejibanner row for each.
        diamondPanel = Obj("材料库界面", canvas, false);
        GameObject diamondList = Obj("材料库列表", diamondPanel);
        grids.Add(diamondList);
        cailiaoku diamondTechs = diamondList.AddComponent<cailiaoku>();
        diamondTechs.SaveOb = save;
        diamondTechs.当前UI = diamondPanel;
        diamondTechs.科技信息条 = Prefab("科技信息条");
        diamondTechs.科技信息条.AddComponent<kejibanner>();
    }

    partial void LinkResearch()
    {
        // The box's openkeji and the hub's keji open the research screen; research tidies the box.
        GameObject box = Named("箱子界面");
        research.箱子UI = box;
        box.GetComponent<MyBox>().科技UI = researchPanel;
        Named("建筑入口").GetComponent<buildingBtn>().科技 = researchPanel;
        // The shop's cailiaokuOpen shows the diamond techs as one of its pages.
        GameObject shop = Named("商城UI");
        diamondPanel.transform.SetParent(shop.transform);
        shop.GetComponent<shopping>().cailiaoku = diamondPanel;

        // In battle: the tech pick and the gear panel, which pauses the fight.
        GameObject fight = Named("战斗UI");
        foreach (GameObject go in new[] { techPickPanel, weaponChangeButton, battleEquipButton })
            go.transform.SetParent(fight.transform);
        zhandou battle = fight.GetComponent<zhandou>();
        battle.kejiUI = techPickPanel;
        battle.当前装备 = equipmentPanel;
        equipment.战斗UI = fight;
        equipment.主界面建筑 = home;
        techPick.questOB = equipment.答题选择 = Named("答题");
    }
}

using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The clock, needs and status: the clock's season, time and thermometer images; the status bar's
/// bars, labels, status icons (shared by renwuzhuangtai and debuff) and the character's look; the
/// attribute page with its trait slots, and the skills page with its skill prefab.
/// </summary>
public partial class MainScene
{
    partial void BuildClock()
    {
        clock.季节背景 = Obj("季节背景", clockObject).AddComponent<Image>();
        clock.时间背景 = Obj("时间背景", clockObject).AddComponent<Image>();
        clock.wenduji = Obj("wenduji", clockObject).AddComponent<Image>();
        // The trader's 3D model stands at the shelter on a trader's day (the hub shows it too).
        clock.商人模型 = Obj("商人模型", null, false);

        // The status bar: needs bars and labels, the discomfort label, the status icons.
        renwuzhuangtai bar = statusBar.GetComponent<renwuzhuangtai>();
        bar.生命条 = Obj("生命条", statusBar);
        bar.满腹条 = Obj("满腹条", statusBar);
        bar.体力条 = Obj("体力条", statusBar);
        bar.生命文字 = Label(statusBar, "生命文字");
        bar.满腹文字 = Label(statusBar, "满腹文字");
        bar.体力文字 = Label(statusBar, "体力文字");
        bar.钻石文字 = Label(statusBar, "钻石文字");
        bar.难受度文字 = Label(statusBar, "难受度文字");
        bianyi look = statusBar.GetComponent<bianyi>();
        look.名字栏6个字 = Label(statusBar, "名字栏6个字");

        // Each icon is named as its status, which its tooltip (状态描述) reads; renwuzhuangtai
        // hides them all, then debuff shows those whose thresholds are met.
        GameObject iconRow = Obj("状态图标", statusBar);
        var icons = new Dictionary<string, GameObject>();
        debuff checker = save.GetComponent<debuff>();
        foreach (object holder in new object[] { bar, checker })
            foreach (FieldInfo f in holder.GetType().GetFields())
            {
                string name = f.Name == "感染ganran" ? "感染" : f.Name;
                if (f.FieldType != typeof(GameObject) || f.GetValue(holder) != null || name == "gridbag") continue;
                if (!icons.TryGetValue(name, out GameObject icon))
                {
                    icons[name] = icon = Obj(name, iconRow, false);
                    icon.AddComponent<Image>();
                    icon.AddComponent<状态描述>();
                }
                f.SetValue(holder, icon);
            }
        checker.qipaolist = new List<GameObject>();
        for (int i = 1; i <= 6; i++)
        {
            GameObject bubble = Obj("气泡" + i, iconRow);
            bubble.transform.localPosition = new Vector3(50 * i, 0, 0);
            checker.qipaolist.Add(bubble);
        }

        // The portrait: both roles' bodies and parts, layered; tapping it opens the attribute page.
        GameObject portrait = Obj("人物头像", statusBar);
        look.身体1 = Obj("身体1", portrait);
        look.阴影1 = Part(portrait, "阴影1", out look.阴影1ob);
        look.前发1 = Part(portrait, "前发1", out look.前发1ob);
        look.眼睛1 = Part(portrait, "眼睛1", out look.眼睛1ob);
        look.魔纹1 = Part(portrait, "魔纹1", out look.魔纹1ob);
        look.角1 = Part(portrait, "角1", out look.角1ob);
        look.耳朵1 = Part(portrait, "耳朵1", out look.耳朵1ob);
        look.表情1 = Obj("表情1", portrait);
        look.身体2 = Obj("身体2", portrait);
        look.阴影2 = Part(portrait, "阴影2", out look.阴影2ob);
        look.前发2 = Part(portrait, "前发2", out look.前发2ob);
        look.眼睛2 = Part(portrait, "眼睛2", out look.眼睛2ob);
        look.魔纹2 = Part(portrait, "魔纹2", out look.魔纹2ob);
        look.角2 = Part(portrait, "角2", out look.角2ob);
        look.耳朵2 = Part(portrait, "耳朵2", out look.耳朵2ob);
        look.表情2 = Obj("表情2", portrait);

        // The attribute page fills its stats, the six trait slots and the sound buttons each time it opens.
        GameObject page = Obj("属性界面", canvas, false);
        GameObject skillsPage = Obj("技能界面", canvas, false);
        zhuangtai attributes = page.AddComponent<zhuangtai>();
        portrait.AddComponent<Tap>().onClick = attributes.openBtn;
        attributes.saveob = save;
        attributes.grid = gridbag;
        attributes.状态ui = page;
        attributes.技能ui = skillsPage;
        attributes.体质_txt = Label(page, "体质");
        attributes.感知_txt = Label(page, "感知");
        attributes.魅力_txt = Label(page, "魅力");
        attributes.运气_txt = Label(page, "运气");
        attributes.灵巧_txt = Label(page, "灵巧");
        attributes.攻击_txt = Label(page, "攻击");
        attributes.防御_txt = Label(page, "防御");
        attributes.暴击_txt = Label(page, "暴击");
        attributes.暴伤_txt = Label(page, "暴伤");
        attributes.闪避_txt = Label(page, "闪避");
        attributes.命中_txt = Label(page, "命中");
        attributes.逃脱_txt = Label(page, "逃脱");
        attributes.brief1 = Label(page, "brief1");
        attributes.brief2 = Label(page, "brief2");
        attributes.bianyiOBList = new List<GameObject>();
        attributes.imageList = new List<Image>();
        for (int i = 1; i <= 6; i++)
        {
            Image slot = Obj("特性" + i, page).AddComponent<Image>();
            attributes.bianyiOBList.Add(slot.gameObject);
            attributes.imageList.Add(slot);
        }
        attributes.音效开 = Obj("音效开", page);
        attributes.音效关 = Obj("音效关", page, false);
        attributes.音乐开 = Obj("音乐开", page);
        attributes.音乐关 = Obj("音乐关", page, false);

        // The skills page: jinengmsg.onclick finds jineng three levels above a skill.
        jineng skills = skillsPage.AddComponent<jineng>();
        skills.saveob = save;
        skills.zhuangtaiUI = page;
        skills.jinengUI = skillsPage;
        skills.Title = Label(skillsPage, "技能名称");
        skills.des = Label(skillsPage, "技能说明");
        skills.grid = Obj("技能格子", Obj("技能列表", skillsPage));
        grids.Add(skills.grid);
        GameObject skill = Prefab("技能");
        jinengmsg entry = skill.AddComponent<jinengmsg>();
        entry.img = Obj("图标", skill);
        entry.img.AddComponent<Image>();
        entry.leveltxt = Label(skill, "等级");
        skills.jinengprefab = skill;
    }

    /// <summary>A part of the look: an object holding its image, hidden until the look draws it.</summary>
    static Image Part(GameObject parent, string name, out GameObject part)
    {
        part = Obj(name, parent, false);
        return part.AddComponent<Image>();
    }
}

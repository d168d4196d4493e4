using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The guide: the tutorial pages (教程界面), the unlock hint box (引导提示框), the toast
/// layer (提示层), the settings bar with its translated labels, the tutorial, about, clear-data and
/// GM buttons, the sound switches, and the camera views on "Main Camera".
/// </summary>
public partial class MainScene
{
    /// <summary>The toast's animation: its last key frame calls AnimMsgDelScript.deleteObj.</summary>
    public class ToastAnimation : MonoBehaviour
    {
        public float length = 2;
        float played;

        void Update()
        {
            played += Time.deltaTime;
            if (played >= length) GetComponent<AnimMsgDelScript>().deleteObj();
        }
    }

    partial void BuildGuide()
    {
        // The camera views: one camera on at a time.
        CameraControl cameras = Named("Main Camera").AddComponent<CameraControl>();
        cameras.HomeCa = CameraView(cameras.gameObject, "主界面相机", true);
        cameras.MapCa = CameraView(cameras.gameObject, "地图相机", false);
        cameras.fightCa = CameraView(cameras.gameObject, "战斗相机", false);
        cameras.卡车摄像机 = CameraView(cameras.gameObject, "卡车摄像机", false);

        // The settings bar: its labels are set from the lan table (languageMgr wakes with the scene,
        // after InitXml, so UIText finds its instance).
        GameObject bar = Obj("设置栏", canvas);
        Translated(bar, "设置", "设置", false);

        // The tutorial: child 0 of the icon row is its title, then a button per page, named as the page.
        GameObject tutorialPanel = Obj("教程界面", canvas, false);
        yindao tutorial = tutorialPanel.AddComponent<yindao>();
        tutorial.saveob = save;
        tutorial.iconOb = Obj("教程图标", tutorialPanel);
        Translated(tutorial.iconOb, "标题", "教程", true);
        tutorial.iconList = new List<Image>();
        foreach (string page in new[] { "生存", "外出", "战斗", "建造" })
        {
            GameObject button = Obj(page, tutorial.iconOb);
            tutorial.iconList.Add(button.AddComponent<Image>());
            Label(button, "Text", page);
        }
        tutorial.BigImage = Obj("大图", tutorialPanel).AddComponent<Image>();
        tutorial.介绍文字 = Label(tutorialPanel, "介绍文字");
        GameObject open = Button("教程按钮", bar, tutorial.open);
        Translated(open, "Text", "教程", true);

        // About: its body is a plain label, as its text is not in the lan table.
        GameObject aboutPanel = Obj("关于我们", canvas, false);
        aboutUs about = aboutPanel.AddComponent<aboutUs>();
        Translated(aboutPanel, "标题", "关于我们", false);
        Label(aboutPanel, "正文", "一家小小的独立游戏工作室。");
        open = Button("关于我们按钮", bar, about.openUI);
        Translated(open, "Text", "关于我们", true);

        GameObject clear = Obj("清除数据", bar);
        clear.AddComponent<清除数据>();
        Translated(clear, "Text", "清除数据", true);
        Obj("GM", bar).AddComponent<gmtools>();
        Obj("背包检查", bar).AddComponent<testbagbox>();

        // The unlock hints, found by name: a box moved on screen (y 0) and off it (y -800).
        GameObject hintBox = Obj("引导提示框", canvas);
        hintBox.transform.localPosition = new Vector3(0, -800, 0);
        yindaokuang hint = hintBox.AddComponent<yindaokuang>();
        hint.t1 = Label(hintBox, "t1");
        hint.t2 = Label(hintBox, "t2");

        // The toasts: a message made from the prefab for each fenge.tishi, removed by its animation;
        // channels 1-3 share one rising line.
        GameObject layer = Obj("提示层", canvas);
        tishi toasts = layer.AddComponent<tishi>();
        toasts.tishiob = Prefab("提示消息");
        GameObject animated = Obj("动画", toasts.tishiob);
        animated.AddComponent<Animator>();
        animated.AddComponent<AnimMsgDelScript>();
        animated.AddComponent<ToastAnimation>();
        toasts.tishiob.AddComponent<AnimMsgScript>().word = Label(animated, "word");
        toasts.tishiob1 = toasts.tishiob2 = toasts.tishiob3 = Obj("提示文字", layer, false);
        toasts.tishiob1.transform.localPosition = new Vector3(0, -90, 0);
        toasts.tishiob1.AddComponent<tishiwenzi>().tx = Label(toasts.tishiob1, "tx");

        // The music switch is the Sound object's own button; its image shows the switch's state.
        sound.AddComponent<Image>();
        SoundManager music = sound.GetComponent<SoundManager>();
        music.musicImage = new List<Sprite> { null, null };
    }

    partial void LinkGuide()
    {
        // The attribute page's sound buttons: each tap flips the saved setting and swaps the pair.
        zhuangtai page = Named("属性界面").GetComponent<zhuangtai>();
        声音控制 pairs = page.状态ui.AddComponent<声音控制>();
        pairs.音效开启按钮 = page.音效开;
        pairs.音效关闭按钮 = page.音效关;
        pairs.音乐开启按钮 = page.音乐开;
        pairs.音乐关闭按钮 = page.音乐关;
        page.音效开.AddComponent<Tap>().onClick = () => { page.点击音效按钮(); pairs.音效关闭(); };
        page.音效关.AddComponent<Tap>().onClick = () => { page.点击音效按钮(); pairs.音效开启(); };
        page.音乐开.AddComponent<Tap>().onClick = () => { page.点击音乐按钮(); pairs.音乐关闭(); };
        page.音乐关.AddComponent<Tap>().onClick = () => { page.点击音乐按钮(); pairs.音乐开启(); };
        // The escape icon of the fight screen shows only in English.
        Obj("逃跑图标", Named("战斗UI")).AddComponent<taopaoicon>();
    }

    static GameObject CameraView(GameObject parent, string name, bool active)
    {
        GameObject view = Obj(name, parent, active);
        view.AddComponent<Camera>();
        return view;
    }

    /// <summary>
    /// A label translated from the lan table: by UIText from its key (the label starts blank), or
    /// by languageMgr from its own text.
    /// </summary>
    Text Translated(GameObject parent, string name, string text, bool byKey)
    {
        Text label = Label(parent, name, byKey ? "" : text);
        if (byKey)
            typeof(UIText).GetField("key", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(label.gameObject.AddComponent<UIText>(), text);
        else
            label.gameObject.AddComponent<languageMgr>().SaveOB = save;
        return label;
    }
}

using UnityEngine;

/// <summary>
/// Build index 0: the title screen with its start button and loader, the story pages that load
/// the main scene (or its button 跳过, which wipes the save first), and the walking zombie.
/// </summary>
public class TitleScene : SceneBuilder
{
    public override void Build()
    {
        Obj("Main Camera").AddComponent<Camera>().gameObject.AddComponent<cavasFix>();
        Obj("loginsangshi").AddComponent<sangshiAI>();
        GameObject canvas = Obj("Canvas");
        GameObject title = Obj("初始界面", canvas);
        GameObject story = Obj("故事界面", canvas, false);

        gamestart start = Obj("开始游戏", title).AddComponent<gamestart>();
        Label(start.gameObject, "文字", "开始游戏");
        start.初始界面 = title;
        start.故事界面 = story;

        loading loader = Obj("快速开始", title).AddComponent<loading>();
        loader.progressValue = Label(loader.gameObject, "进度", "");

        gushijieshao pages = story.AddComponent<gushijieshao>();
        pages.ui1 = Obj("故事1", story);
        Label(pages.ui1, "文字", "末日降临，城市里满是丧尸。");
        pages.ui2 = Obj("故事2", story, false);
        Label(pages.ui2, "文字", "为了孩子，你必须活下去。");
        pages.ui3 = Obj("故事3", story, false);
        // The story's button that goes straight to the game, wiping the save.
        tomainUI skip = Obj("跳过", story).AddComponent<tomainUI>();
        Label(skip.gameObject, "文字", "跳过");
    }
}

using UnityEngine;
using Xunit;

/// <summary>The workshops: cooking in the kitchen, crafting at the work table, timed production.</summary>
public class WorkshopTests
{
    /// <summary>
    /// Opens a workshop with the shelter hub's button, with kills enough to unlock it: the hub
    /// counts them as the shelter's screen comes back from the bed.
    /// </summary>
    static void Open(Game game, string hubButton)
    {
        PlayerPrefs.SetInt("消灭怪物数量", 40);
        game.Do("click 建筑入口 bed");
        game.Do("click 床界面 btnBack");
        game.Do("click 建筑入口 " + hubButton);
    }

    static string HoursFromNow(int hours) { return "hour = " + (PlayerPrefs.GetInt("hour") + hours); }

    [Fact]
    public void CookingADishTakesTheIngredientsAndTheHours()
    {
        Game game = Play.NewGame(2);
        string later = HoursFromNow(2);
        Open(game, "chuiju");
        // A bag tap moves the whole stack into a kitchen slot: 生肉x2, 土豆x3.
        game.Do("click 生肉 showDes");
        game.Do("click 土豆 showDes");
        Assert.Contains("合成物品名: 土豆炖肉", game.Do("show 厨房界面"));
        game.Do("click 厨房界面 costBtn 2");
        game.Do("click 厨房界面 pengren");
        game.Do("click 厨房界面 item_to_bag 合成物品");
        game.Do("click 厨房界面 item_to_bag 物品2");
        string bag = game.Do("show Gridbag");
        Assert.Contains("土豆炖肉: 2", bag);
        Assert.Contains("土豆: 1", bag);
        Assert.DoesNotContain("生肉", bag);
        // One hour a dish (cook row 1).
        Assert.Equal(later, game.Do("prefs hour"));
    }

    [Fact]
    public void TheHoursShownAreTheHoursADishTakesTimesTheDishes()
    {
        Game game = Play.NewGame(2);
        string later = HoursFromNow(4);
        Open(game, "chuiju");
        // 肉夹馍 takes two hours a dish (cook row 3).
        game.Do("click 面包 showDes");
        game.Do("click 生肉 showDes");
        Assert.Contains("耗费时间: 耗时2小时", game.Do("show 厨房界面"));
        game.Do("click 厨房界面 costBtn 2");
        Assert.Contains("耗费时间: 耗时4小时", game.Do("show 厨房界面"));
        game.Do("click 厨房界面 pengren");
        Assert.Equal(later, game.Do("prefs hour"));
    }

    [Fact]
    public void AUsedUpSlotTakesTheNextIngredient()
    {
        Game game = Play.NewGame(2);
        Open(game, "chuiju");
        game.Do("click 生肉 showDes");
        game.Do("click 土豆 showDes");
        game.Do("click 厨房界面 costBtn 2");
        game.Do("click 厨房界面 pengren");
        game.Do("click 厨房界面 item_to_bag 合成物品");
        game.Do("click 厨房界面 item_to_bag 物品2");
        // The meat's slot is used up: water and the potato fill both slots again.
        game.Do("click 矿泉水 showDes");
        game.Do("click 土豆 showDes");
        Assert.Contains("合成物品名: 土豆汤", game.Do("show 厨房界面"));
        game.Do("click 厨房界面 costBtn 2");
        game.Do("click 厨房界面 pengren");
        game.Do("click 厨房界面 item_to_bag 合成物品");
        string bag = game.Do("show Gridbag");
        Assert.Contains("土豆炖肉: 2", bag);
        Assert.Contains("土豆汤: 1", bag);
    }

    [Fact]
    public void TheKitchenUpgradesOnlyWithEveryMaterialOfTheNextLevel()
    {
        Game game = Play.NewGame(2);
        Open(game, "chuiju");
        // 砖砌灶台 needs 木头x4 and 铁片x2: with the wood in a pan only the iron is at hand.
        game.Do("click 木头 showDes");
        game.Do("click 面包 showDes");
        Assert.Contains("材料: <color=#ff0000>木头4</color><color=#53ab19>铁片2</color>", game.Do("show 厨房界面"));
        game.Do("click 厨房界面 levelup");
        Assert.Equal(1, Play.Pref(game, "建筑厨房"));
        game.Do("click 厨房界面 item_to_bag 物品1");
        game.Do("click 厨房界面 levelup");
        Assert.Equal(2, Play.Pref(game, "建筑厨房"));

        // One below the top level, the top level (电磁炉: 铁片x6, 零件x4) is shown and checked.
        game = Play.NewGame(2);
        PlayerPrefs.SetInt("建筑厨房", 3);
        Open(game, "chuiju");
        Assert.Contains("名称下一级: 电磁炉", game.Do("show 厨房界面"));
        game.Do("click 厨房界面 levelup");
        Assert.Equal(3, Play.Pref(game, "建筑厨房"));
    }

    [Fact]
    public void TheKitchenBenchCraftsACanFromMeatAndIron()
    {
        Game game = Play.NewGame(2);
        // Kills come only from fights; the bench opens at 10.
        PlayerPrefs.SetInt("消灭怪物数量", 10);
        string later = HoursFromNow(2);
        game.Do("click 制造台按钮_厨房 OnClick");
        Assert.Contains("物品名字: 罐头X1", game.Do("show 制造台界面"));
        game.Do("click 制造台列表 btnNewItem");
        Assert.Contains("itemNumtxt: 1", game.Do("show 制造产物"));
        game.Do("click 制造产物 onClick");
        string bag = game.Do("show Gridbag");
        Assert.Contains("罐头: 1", bag);
        Assert.Contains("生肉: 1", bag);
        Assert.Contains("铁片: 2", bag);
        Assert.Equal(later, game.Do("prefs hour"));
    }

    [Fact]
    public void EachBatchGivesItsProduct()
    {
        Game game = Play.NewGame(2);
        PlayerPrefs.SetInt("消灭怪物数量", 10);
        game.Do("click 制造台按钮_厨房 OnClick");
        // Two batches of the first row, 罐头X1: 生肉x2 and 铁片x2 give 罐头x2.
        game.Do("click 制造台列表 costBtn 2");
        game.Do("click 制造台列表 btnNewItem");
        game.Do("click 制造产物 onClick");
        string bag = game.Do("show Gridbag");
        Assert.Contains("罐头: 2", bag);
        Assert.Contains("铁片: 1", bag);
    }

    [Fact]
    public void TheCraftCountFollowsTheButtonsAndStartsAgainAtOne()
    {
        Game game = Play.NewGame(2);
        PlayerPrefs.SetInt("消灭怪物数量", 30);
        game.Do("click 制造台按钮 OnClick");
        // The list is rebuilt with no stray object left in the scene.
        Assert.Equal("no active object New Game Object", game.Do("show \"New Game Object\""));
        // 木棒X1 takes 木头x3 a batch; the father carries 8.
        game.Do("click 木棒X1 OnClick");
        game.Do("click 制造台列表 costBtn 2");
        game.Do("click 制造台列表 costBtn 1");
        Assert.Contains("边框信息所需材料: <color=#53ab19>木头3/8</color>", game.Do("show 制造台界面"));
        // Three batches need 9: refused, and the rebuilt table counts from 1 again.
        game.Do("click 制造台列表 costBtn 2");
        game.Do("click 制造台列表 costBtn 2");
        game.Do("click 制造台列表 btnNewItem");
        Assert.Contains("数字: 1", game.Do("show 制造台界面").Split('\n'));
        game.Do("click 木棒X1 OnClick");
        game.Do("click 制造台列表 btnNewItem");
        Assert.Contains("itemNumtxt: 1", game.Do("show 制造产物"));
        Assert.Contains("木头: 5", game.Do("show Gridbag"));
    }

    [Fact]
    public void AProductionBoxGivesItsProductOnlyOnceItsHoursHavePassed()
    {
        Game game = Play.NewGame(2);
        Open(game, "nongtian");
        // The distiller's only recipe: 矿泉水x1 and 木头x1 give 蒸馏水x2 or x1 after 6 hours.
        game.Do("click 蒸馏净水 setBtn");
        string box = game.Do("prefs 农田/box1/cailiao");
        Assert.Contains("农田/box1/cailiao1_num_product = 2", box);
        Assert.Contains("农田/box1/cailiao2_num_product = 1", box);
        // Hours pass in the shelter (sleeping): the clock is set here. At 5 of 6
        // hours the box refuses and keeps its product.
        PlayerPrefs.SetInt("hour", PlayerPrefs.GetInt("hour") + 5);
        game.Do("click 牧场列表 shouyi 1");
        Assert.DoesNotContain("蒸馏水", game.Do("show Gridbag"));
        Assert.Equal(box, game.Do("prefs 农田/box1/cailiao"));
        PlayerPrefs.SetInt("hour", PlayerPrefs.GetInt("hour") + 1);
        game.Do("click 牧场列表 shouyi 1");
        string bag = game.Do("show Gridbag");
        Assert.Matches("(?m)^蒸馏水: [12]$", bag);
        Assert.Contains("矿泉水: 2", bag);
        Assert.Contains("木头: 7", bag);
        Assert.Equal("", game.Do("prefs 农田/box1/cailiao"));
    }

    [Fact]
    public void ABoxTakesEveryMaterialAndAFullQueueTakesNone()
    {
        Game game = Play.NewGame(2);
        // The distiller's recipe with four materials: 矿泉水, 木头, 生肉 and 土豆, one each.
        GameObject.Find("Save").GetComponent<InitXml>().get_muchang_dic()[40001].cailiao = "1002:1|3001:1|1003:1|1005:1";
        Open(game, "nongtian");
        game.Do("click 蒸馏净水 setBtn");
        string bag = game.Do("show Gridbag");
        foreach (string left in new[] { "矿泉水: 2", "木头: 7", "生肉: 1", "土豆: 2" }) Assert.Contains(left, bag);
        // Boxes 2 to 4 hold earlier runs: with all four taken, nothing is queued or spent.
        for (int i = 2; i <= 4; i++) PlayerPrefs.SetInt("农田/box" + i + "/cailiao1_product", 1011);
        game.Do("click 蒸馏净水 setBtn");
        Assert.Equal(bag, game.Do("show Gridbag"));
    }

    [Fact]
    public void ARecipeWithAMissingIngredientIsRefused()
    {
        Game game = Play.NewGame(2);
        // The make table's first recipe, 子弹, needs 铁片x1 and 火药x1: there is no 火药.
        PlayerPrefs.SetInt("消灭怪物数量", 30);
        string now = HoursFromNow(0);
        game.Do("click 制造台按钮 OnClick");
        game.Do("click 制造台列表 btnNewItem");
        Assert.Equal("no active object 制造产物", game.Do("show 制造产物"));
        Assert.Contains("铁片: 3", game.Do("show Gridbag"));
        Assert.Equal(now, game.Do("prefs hour"));
        // The wine barrel's first recipe, 酿果酒, needs 苹果x3: nothing is queued.
        Open(game, "niangjiutong");
        game.Do("click 酿果酒 setBtn");
        Assert.Equal("", game.Do("prefs 酿酒桶/"));
    }

    [Fact]
    public void ATrapCatchesByTheChanceOfItsOwnBox()
    {
        Game game = Play.NewGame(2);
        // A sure trap (a chance of 100%), so the test holds for every draw.
        GameObject.Find("Save").GetComponent<InitXml>().get_muchang_dic()[50001].Zhouqi = 100;
        Open(game, "xianjing");
        game.Do("click 陷阱 setBtn");
        PlayerPrefs.SetInt("hour", PlayerPrefs.GetInt("hour") + 24);
        game.Do("click 牧场列表 shouyi 1");
        // The bait was 生肉x1; the catch is 生肉x3 or 鸡蛋x2.
        string bag = game.Do("show Gridbag");
        Assert.True(bag.Contains("生肉: 4") || bag.Contains("鸡蛋: 2"), bag);
    }
}

using Xunit;

public class TradeTests
{
    /// <summary>A new game (the father) on day 2, when trader 1 (流浪商人: 罐头, 战地药包, 热咖啡) comes, his trade open.</summary>
    static Game AtTheTrader()
    {
        Game game = Play.NewGame(2);
        game.Do("click 活过的天数 addHour 24");
        game.Do("click 商人按钮 btnOnClick");
        return game;
    }

    /// <summary>2 面包 (10 each) by bag taps and 3 矿泉水 (8 each) from the stock list: 44 for 罐头 (20) gives 2.</summary>
    static void Barter(Game game)
    {
        game.Do("click 商人UI_交易前 selectGoods 0");
        game.Do("click 面包 showDes");
        game.Do("click 面包 showDes");
        for (int i = 0; i < 3; i++) game.Do("click 库存2 OnClick");
        Assert.Contains("描述交换: 根据你的货物，我可以跟你交易2个罐头!", game.Do("show 商人UI"));
        game.Do("click 商人UI_交易前 jiaoyi");
    }

    [Fact]
    public void ABarterPaysTheOfferOnceAndBringsTheGoodsToTheBag()
    {
        Game game = AtTheTrader();
        Assert.Contains("shangrenNameDes: 流浪商人", game.Do("show 商人UI"));
        Barter(game);
        Assert.Equal("OB1数量: 2", game.Do("show 商人UI"));
        game.Do("click 商人UI_交易后 getItem OB1");
        game.Do("click 商人UI_交易后 返回");
        Assert.Equal("no active object 商人UI", game.Do("show 商人UI"));
        string bag = game.Do("show Gridbag");
        Assert.Contains("面包: 1", bag);
        Assert.DoesNotContain("矿泉水", bag);
        Assert.Contains("罐头: 2", bag);
        Assert.Contains("bag_item_1_count = 1", game.Do("prefs bag_item_1_count"));
        Assert.DoesNotContain("1002", game.Do("prefs bag_item"));
    }

    [Fact]
    public void AnOfferWorthTooLittleIsRefusedAndLeavingKeepsIt()
    {
        Game game = Play.NewGame(2);
        // The market's traders are drawn at random; either one's second good is worth more than 25 面包.
        game.Do("click 集市 open");
        game.Do("click 集市商人1 btnOnClick");
        // Nothing is offered before a good is chosen.
        game.Do("click 库存1 OnClick");
        Assert.DoesNotContain("OB1数量", game.Do("show 商人UI"));
        game.Do("click 商人UI_交易前 selectGoods 1");
        game.Do("click 面包 showDes");
        Assert.Contains("描述交换: 这是不可能的，你给的太少了", game.Do("show 商人UI"));
        game.Do("click 商人UI_交易前 jiaoyi");
        Assert.Equal("no active object 商人UI_交易后", game.Do("show 商人UI_交易后"));
        Assert.Contains("OB1数量: 1", game.Do("show 商人UI_交易前"));
        game.Do("click 商人UI_交易前 返回");
        Assert.Contains("面包: 3", game.Do("show Gridbag"));
        Assert.Contains("bag_item_1_count = 3", game.Do("prefs bag_item_1_count"));
    }

    [Fact]
    public void AnOfferStopsAtWhatThePlayerHolds()
    {
        Game game = AtTheTrader();
        game.Do("click 商人UI_交易前 selectGoods 0");
        for (int i = 0; i < 4; i++) game.Do("click 面包 showDes");
        Assert.Contains("OB1数量: 3", game.Do("show 商人UI"));
    }

    [Fact]
    public void TakeAllEmptiesBothSlots()
    {
        Game game = AtTheTrader();
        Barter(game);
        // A bag tap after the trade puts the whole stack into the second slot.
        game.Do("click 土豆 showDes");
        Assert.DoesNotContain("土豆", game.Do("show Gridbag"));
        Assert.Equal("OB1数量: 2\nOB2数量: 3", game.Do("show 商人UI"));
        game.Do("click 商人UI_交易后 全部拾取");
        Assert.Equal("", game.Do("show 商人UI"));
        string bag = game.Do("show Gridbag");
        Assert.Contains("罐头: 2", bag);
        Assert.Contains("土豆: 3", bag);
    }

    [Fact]
    public void TakeAllBeforeTheTradeReturnsEveryOfferedUnit()
    {
        Game game = AtTheTrader();
        game.Do("click 商人UI_交易前 selectGoods 0");
        // 2 面包 from the first row of the stock list, then all 3 矿泉水, whose row drops out.
        for (int i = 0; i < 2; i++) game.Do("click 库存1 OnClick");
        for (int i = 0; i < 3; i++) game.Do("click 库存2 OnClick");
        Assert.Contains("OB1数量: 2\nOB2数量: 3\n库存1: 1\n库存2: 2", game.Do("show 商人UI_交易前"));
        game.Do("click 商人UI_交易前 全部拾取");
        string offer = game.Do("show 商人UI_交易前");
        Assert.DoesNotContain("OB", offer);
        Assert.Contains("库存1: 3\n库存2: 3\n库存3: 2", offer);
        Assert.Contains("描述交换: 请放入您要交易的物品", offer);
    }

    [Fact]
    public void AGenerousOfferIsQuotedAsManyAsTheTradeGives()
    {
        // Day 5 brings trader 2 (军火贩子), whose first good is 子弹 (3): a 战地药包 (40) buys 13.
        Game game = Play.NewGame(2);
        game.Do("click 活过的天数 addHour 96");
        game.Do("click 商人按钮 btnOnClick");
        game.Do("click 商人UI_交易前 selectGoods 0");
        game.Do("click 战地药包 showDes");
        Assert.Contains("描述交换: 真是太慷慨了，我可以跟你交易13个子弹!", game.Do("show 商人UI"));
        game.Do("click 商人UI_交易前 jiaoyi");
        Assert.Equal("OB1数量: 13", game.Do("show 商人UI"));
    }

    [Fact]
    public void ATradeWaitsWhileBothResultSlotsAreFull()
    {
        Game game = AtTheTrader();
        Barter(game);
        game.Do("click 土豆 showDes");
        // An hour later the trader's button is back while his screen still holds both slots.
        game.Do("click 活过的天数 addHour 1");
        game.Do("click 商人按钮 btnOnClick");
        game.Do("click 商人UI_交易前 selectGoods 0");
        game.Do("click 战地药包 showDes");
        game.Do("click 商人UI_交易前 jiaoyi");
        Assert.Contains("word: 请先拾取上次交易的物品!", game.Do("show 提示层"));
        Assert.Contains("战地药包: 1", game.Do("show Gridbag"));
        // Once the slots are collected, the same trade goes through.
        game.Do("click 商人UI_交易后 全部拾取");
        game.Do("click 商人UI_交易前 jiaoyi");
        Assert.Equal("OB1数量: 2", game.Do("show 商人UI_交易后"));
        game.Do("click 商人UI_交易后 全部拾取");
        string bag = game.Do("show Gridbag");
        Assert.Contains("罐头: 4", bag);
        Assert.Contains("土豆: 3", bag);
        Assert.DoesNotContain("战地药包", bag);
    }
}

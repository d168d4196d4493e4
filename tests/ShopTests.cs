/*
 * Checks the diamond shop, paid packs, free diamonds, the gift and the daily sign-in through the
 * same Game.Do commands, reading diamonds and other counters with Play.Pref. Toast joins the
 * queued message pref with the hint layer's text, so a check passes whether the message is still
 * waiting or already on screen. A store purchase fails unless Billing.Store.AnswerNextPaid was
 * called just before it, and each call covers a single purchase. A new game holds no diamonds, so
 * tests earn them by signing in or set the pref directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class ShopTests
{
    /// <summary>The toast: its queued text, or the hint layer once that shows it.</summary>
    static string Toast(Game game) { return game.Do("prefs tishiwenzi") + game.Do("show 提示层"); }

    [Fact]
    public void BuyingAShopRowSpendsItsPriceAndFillsTheBag()
    {
        Game game = Play.NewGame(2);
        // The first sign-in pays 50 diamonds, exactly the price of 食物礼包.
        game.Do("click 签到按钮 OnClick");
        game.Do("click 签到 qiandaonow");
        game.Do("click UIManager 商城open");
        game.Do("click 食物礼包 OnClick");
        string shop = game.Do("show 商城UI");
        Assert.Contains("商品名: 食物礼包", shop);
        Assert.Contains("购买价格: 50", shop);
        Assert.Contains("shopItemDes: 罐头X5矿泉水X5", shop);
        Assert.Contains("当前钻石数: 50", shop);
        game.Do("click 商城UI buy");
        Assert.Contains("你购买了食物礼包", Toast(game));
        // 50 - 50 = 0.
        Assert.Equal(0, Pref(game, "钻石"));
        Assert.Contains("当前钻石数: 0", game.Do("show 商城UI"));
        string bag = game.Do("show Gridbag");
        Assert.Contains("罐头: 5", bag);
        // The pack's 5 water join the 3 the father carries: 3 + 5 = 8.
        Assert.Contains("矿泉水: 8", bag);
    }

    [Fact]
    public void DiamondPacksAddDiamondsOnlyWhenTheStorePays()
    {
        Game game = Play.NewGame(2);
        game.Do("click UIManager 商城open");
        game.Do("click 商城UI zuanshiopen");
        int diamonds = Pref(game, "钻石");
        // With no paid answer armed, the store refuses and the count is unchanged.
        game.Do("click 钻石包60 Buy");
        Assert.Contains("购买失败", Toast(game));
        Assert.Equal(diamonds, Pref(game, "钻石"));
        Billing.Store.AnswerNextPaid();
        game.Do("click 钻石包60 Buy");
        Assert.Contains("购买成功", Toast(game));
        Assert.Equal(diamonds + 60, Pref(game, "钻石"));
        // Calling the shop's buy directly answers with the success callback text.
        Assert.Contains("success callback", game.Do("click 钻石商店 buy 60"));

        // The gem store's packs call baoshiku back; its count follows the diamonds.
        game.Do("click 商城UI 购买钻石UI");
        // The earlier AnswerNextPaid was used up by the 60 pack, so this purchase fails again.
        game.Do("click 宝石包300 Buy");
        Assert.Contains("购买失败!", Toast(game));
        Billing.Store.AnswerNextPaid();
        game.Do("click 宝石包300 Buy");
        Assert.Contains("购买成功!", Toast(game));
        // 60 from the first pack plus 300 from this one makes 360.
        Assert.Equal(diamonds + 360, Pref(game, "钻石"));
        Assert.Contains("报数数量: " + (diamonds + 360), game.Do("show 宝石库"));
        // Calling buyzuanshi directly answers with the callback text, and the diamond count stays
        // as it was.
        Assert.Contains("success callback", game.Do("click 宝石库 buyzuanshi 300"));
        Assert.Equal(diamonds + 360, Pref(game, "钻石"));
    }

    [Fact]
    public void FreeDiamondsPayTwentyThenWaitOutTheirCooldown()
    {
        Game game = Play.NewGame(2);
        game.Do("click UIManager 商城open");
        // The free-diamond button's first Start grants its one-time reward, as the code has it.
        game.Do("click 商城UI zuanshiopen");
        // The test pins the exact total that opening the diamond page leaves in the pref.
        Assert.Equal(888888888, Pref(game, "钻石"));
        Assert.Equal("钻石数字: 免费领取", game.Do("show 免费钻石"));
        game.Do("click 免费钻石 OnClick");
        // One claim adds 20: 888888888 + 20 = 888888908.
        Assert.Equal(888888908, Pref(game, "钻石"));
        Assert.Equal("钻石数字: 60", game.Do("show 免费钻石"));
        game.Do("click 免费钻石 OnClick");
        // A second tap during the wait only shows the remaining seconds and pays nothing.
        Assert.Contains("还有60秒即可领取!", Toast(game));
        Assert.Equal(888888908, Pref(game, "钻石"));
        // The status bar counts it down at each refresh, e.g. a new day's.
        game.Do("click 活过的天数 addHour 24");
        // The refresh counts the wait down by one: 60 becomes 59.
        Assert.Equal("钻石数字: 59", game.Do("show 免费钻石"));
        // With the pref at 1, the next refresh ends the wait and the button is claimable again.
        PlayerPrefs.SetInt("免费钻石", 1);
        game.Do("click 活过的天数 addHour 24");
        Assert.Equal("钻石数字: 免费领取", game.Do("show 免费钻石"));
        game.Do("click 免费钻石 OnClick");
        Assert.Equal(888888928, Pref(game, "钻石"));
    }

    [Fact]
    public void TheGiftGivesAnItemThenWaitsForKills()
    {
        Game game = Play.NewGame(2);
        game.Do("click 礼物按钮 OnClick");
        string offer = game.Do("show 礼物");
        // The item's name is cut from the offer text, between "点击" and the first full-width comma.
        string name = offer.Substring(offer.IndexOf("点击") + 2).Split('，')[0];
        game.Do("click 礼物 GiveMeGift");
        Assert.Equal("tishi: 恭喜你得到了" + name + "，请查看包裹！！", game.Do("show 礼物"));
        Assert.Contains(name + ": ", game.Do("show Gridbag"));
        // A new game fills 24 of 80 slots, so the gift takes one new slot.
        Assert.Equal("包裹数量显示: 25/80", game.Do("show 包裹数量显示"));
        game.Do("click 礼物 closeUI");
        // The next gift waits for two more kills.
        game.Do("click 礼物按钮 OnClick");
        Assert.Contains("再消灭2个丧尸即可领取奖励!!", Toast(game));
        Assert.StartsWith("no active object", game.Do("show 礼物"));
        // A new game has 0 kills, so setting the count to 2 meets the two kills asked for.
        PlayerPrefs.SetInt("消灭怪物数量", 2);
        game.Do("click 礼物按钮 OnClick");
        Assert.StartsWith("tishi: 点击", game.Do("show 礼物"));
    }

    [Fact]
    public void SigningInPaysOnceADay()
    {
        Game game = Play.NewGame(2);
        game.Do("click 签到按钮 OnClick");
        Assert.DoesNotContain("签到完成", game.Do("show 签到"));
        game.Do("click 签到 qiandaonow");
        Assert.Equal(50, Pref(game, "钻石"));
        // Exactly one shown line must read as completed.
        Assert.Single(game.Do("show 签到").Split('\n'), l => l == "签到完成: 已签到");
        Assert.Equal("分享: 分享给好友", game.Do("show 分享UI"));
        game.Do("click 签到 closeshareui");
        Assert.StartsWith("no active object", game.Do("show 分享UI"));
        // A second claim on the same day pays nothing.
        game.Do("click 签到 qiandaonow");
        Assert.Equal(50, Pref(game, "钻石"));
        Assert.Contains("已完成: 今日已签到", game.Do("show 签到系统"));
        game.Do("click 签到 close");
        Assert.StartsWith("no active object", game.Do("show 签到系统"));
    }

    [Fact]
    public void TheTenthSignInPays100AndTheSameDayNumberOfAnotherMonthIsNoRepeat()
    {
        Game game = Play.NewGame(2);
        game.Do("click 签到按钮 OnClick");
        // Nine days claimed, the last on this day number of a month before: the tenth day, marked
        // x100 on the calendar, pays 100.
        PlayerPrefs.SetInt("qiandao", 9);
        // The stored day is a bare day-of-month number, not a full date, and this claim is still
        // accepted.
        PlayerPrefs.SetInt("qiandaotime", System.DateTime.Now.Day);
        game.Do("click 签到 qiandaonow");
        Assert.Equal(100, Pref(game, "钻石"));
        Assert.Equal(10, Pref(game, "qiandao"));
        Assert.Contains("giftNumTxt: x100", game.Do("show 10"));
        // The eleventh day, a month after the tenth, pays 50; a second claim that day is refused.
        PlayerPrefs.SetInt("qiandaotime", int.Parse(System.DateTime.Now.AddMonths(-1).ToString("yyyyMMdd")));
        game.Do("click 签到 qiandaonow");
        // 100 + 50 = 150.
        Assert.Equal(150, Pref(game, "钻石"));
        game.Do("click 签到 qiandaonow");
        Assert.Equal(150, Pref(game, "钻石"));
        Assert.Contains("已完成: 今日已签到", game.Do("show 签到系统"));
    }

    [Fact]
    public void TooFewDiamondsRefuseARowInAReopenedShop()
    {
        Game game = Play.NewGame(2);
        game.Do("click UIManager 商城open");
        // Closing and reopening the shop first checks that the rows still work in a reopened shop.
        game.Do("click 商城UI BtnBack");
        game.Do("click UIManager 商城open");
        game.Do("click 医疗礼包 OnClick");
        Assert.Contains("shopItemDes: 战地药包X3", game.Do("show 商城UI"));
        game.Do("click 商城UI buy");
        // With 0 diamonds the purchase is refused, and the bag keeps only the kit's single 战地药包.
        Assert.Contains("钻石不足！", Toast(game));
        Assert.Equal(0, Pref(game, "钻石"));
        Assert.Contains("战地药包: 1", game.Do("show Gridbag"));
    }

    [Fact]
    public void TheLicenceOpensTheRanchOnceAndTheReviveCoinRevivesTheDead()
    {
        Game game = Play.NewGame(2);
        PlayerPrefs.SetInt("钻石", 500);
        game.Do("click UIManager 商城open");
        game.Do("click 牧场许可证 OnClick");
        game.Do("click 商城UI buy");
        Assert.Equal(1, Pref(game, "牧场许可证"));
        // The licence costs 300: 500 - 300 = 200.
        Assert.Equal(200, Pref(game, "钻石"));
        game.Do("click 商城UI buy");
        // The licence is already held, so a second purchase is refused and charges nothing.
        Assert.Equal(200, Pref(game, "钻石"));
        game.Do("click 商城UI BtnBack");
        game.Do("click 建筑入口 muchang");
        Assert.Contains("抬头文字: 牧场", game.Do("show 牧场界面"));
        // At 0 life the death panel comes up; the coin restores the needs and closes it.
        PlayerPrefs.SetInt("生命", 0);
        PlayerPrefs.SetInt("满腹", 0);
        // One wait lets the game notice 0 life and show the death panel.
        game.Do("wait 1");
        game.Do("click UIManager 商城open");
        game.Do("click 复活币 OnClick");
        game.Do("click 商城UI buy");
        // The coin costs the last 200 diamonds.
        Assert.Equal(0, Pref(game, "钻石"));
        Assert.Equal(800, Pref(game, "生命"));
        Assert.Equal(100, Pref(game, "满腹"));
        Assert.Equal("no active object 死亡UI", game.Do("show 死亡UI"));
    }
}

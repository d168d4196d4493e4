using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The diamond shop (商城UI: the item rows, the diamond packs with the free diamonds, the research
/// tab), the gem store 宝石库, the gift, the daily sign-in and the ad object they call. Packs are
/// bought through the billing stand-in; the gift and the sign-in open from buttons on the shelter's
/// screen, as their panels start hidden.
/// </summary>
public partial class MainScene
{
    protected GameObject shopObject, gemStore, giftPanel;
    protected shopping shop;
    protected baoshiku gems;
    protected showgift gift;

    static readonly int[] PackAmounts = { 60, 300, 980 };

    partial void BuildShop()
    {
        var ads = Obj("广告", canvas).AddComponent<testoneway>();

        // The shop: the item rows, each entry three levels below shopping (shoppingitem.OnClick).
        shopObject = Obj("商城UI", canvas, false);
        shop = shopObject.AddComponent<shopping>();
        uiManager.商城UI = shopObject;
        shop.商城UI = shopObject;
        shop.SaveOb = save;
        shop.gridBag = gridbag;
        shop.当前钻石数 = Label(shopObject, "当前钻石数");
        shop.shop = Obj("商品", shopObject);
        shop.gridShop = Obj("商品列表", shop.shop);
        grids.Add(shop.gridShop);
        // Each entry is named after its product, which 商品名 shows once picked (its label lists the contents).
        shop.gridShop.AddComponent<RowNames>().label = r => r.GetComponent<shoppingitem>().name;
        shop.商品名 = Label(shop.shop, "商品名");
        shop.购买价格 = Label(shop.shop, "购买价格");
        shop.shopItemDes = Label(shop.shop, "shopItemDes");
        GameObject row = Prefab("商品条");
        shoppingitem entry = row.AddComponent<shoppingitem>();
        entry.img = Obj("img", row).AddComponent<Image>();
        entry.img2 = Obj("img2", row).AddComponent<Image>();
        entry.img3 = Obj("img3", row).AddComponent<Image>();
        entry.img4 = Obj("img4", row).AddComponent<Image>();
        entry.tx = Label(row, "tx");
        shop.shopItem = row;

        // The diamonds tab: packs sold by the store, the free diamonds and its close button.
        shop.zuanshi = Obj("钻石商店", shopObject, false);
        var packs = shop.zuanshi.AddComponent<buyzuanshi>();
        shop.zuanshi.AddComponent<zuanshi>().钻石ui = shop.zuanshi;
        foreach (int amount in PackAmounts) Pack("钻石包" + amount, shop.zuanshi, amount, packs.buy, packs.buylose);
        GameObject free = Obj("免费钻石", shop.zuanshi);
        zuanshifree freeButton = free.AddComponent<zuanshifree>();
        freeButton.钻石数字 = Label(free, "钻石数字");
        freeButton.onewayads = ads.gameObject;

        // The gem store, which 购买钻石UI opens: its own packs, tabs and diamond count.
        gemStore = Obj("宝石库", canvas, false);
        gems = gemStore.AddComponent<baoshiku>();
        shop.购买钻石UIob = gemStore;
        gems.商城UI = shopObject;
        gems.宝石库ui = Obj("宝石列表", gemStore);
        gems.报数数量 = Label(gemStore, "报数数量");
        foreach (int amount in PackAmounts) Pack("宝石包" + amount, gems.宝石库ui, amount, gems.buyzuanshi, gems.buylose);

        // The gift panel, opened by its button on the shelter's screen.
        giftPanel = Obj("礼物", canvas, false);
        gift = giftPanel.AddComponent<showgift>();
        gift.onewayguanggao = ads.gameObject;
        gift.saveOb = save;
        gift.gridBag = gridbag;
        gift.tishi = Label(giftPanel, "tishi");
        gift.五角星 = Obj("五角星", giftPanel);
        gift.五角星.AddComponent<Image>();
        Button("礼物按钮", home, gift.openUI).AddComponent<showgiftdoudong>();

        // The sign-in: its calendar grid holds only the day cells, which qiandao names 1..30.
        GameObject signIn = Obj("签到系统", canvas, false);
        GameObject calendar = Obj("签到", signIn);
        grids.Add(calendar);
        qiandao days = calendar.AddComponent<qiandao>();
        days.签到系统 = signIn;
        days.已完成 = Label(signIn, "已完成", "已完成");
        days.已完成.gameObject.SetActive(false);
        days.分享UI = Obj("分享UI", signIn, false);
        Label(days.分享UI, "分享", "分享给好友");
        GameObject cell = Prefab("签到item");
        qiandaoitem day = cell.AddComponent<qiandaoitem>();
        day.tx = Label(cell, "tx");
        day.giftNumTxt = Label(cell, "giftNumTxt", "x50");
        day.showImage = cell.AddComponent<Image>();
        day.签到完成 = Label(cell, "签到完成", "已签到").gameObject;
        days.itemPrefab = cell;
        Button("签到按钮", home, days.open);
    }

    /// <summary>A diamond pack's button: the store answers, then calls the success or failure callback.</summary>
    static void Pack(string name, GameObject parent, int amount, Action<int> paid, Action failed)
    {
        GameObject go = Obj(name, parent);
        var button = go.AddComponent<Billing.PurchaseButton>();
        button.productId = "zuanshi" + amount;
        button.amount = amount;
        button.onPurchaseComplete = paid;
        button.onPurchaseFailed = failed;
        Label(go, "数量", amount + "钻石");
    }

    partial void LinkShop()
    {
        // The revive coin sells only while the death panel is open.
        shop.死亡UI = Named("死亡UI");
        shop.cailiaoku = Named("材料库界面");
        gems.属性UI = Named("属性界面");
        gift.主界面建筑UI = home;
    }
}

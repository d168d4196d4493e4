using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The trade: the trader's screen 商人UI with its pre-trade panel (shangrenpre, the goods,
/// the four offer slots and the stock list) and its after-trade panel (shangren), the clock's trader
/// button 商人按钮, and the market 集市 with its four traders.
/// </summary>
public partial class MainScene
{
    GameObject traderScreen, preTrade, afterTrade, market;
    shangrenpre preTrader;
    shangren afterTrader;
    jishi marketStalls;

    partial void BuildTrade()
    {
        // Hidden until a trader is opened; its panels are its children, so 返回 hides them all.
        traderScreen = Obj("商人UI", canvas, false);
        preTrade = Obj("商人UI_交易前", traderScreen);
        afterTrade = Obj("商人UI_交易后", traderScreen, false);
        gameManager.商人UI = traderScreen;
        gameManager.商人UI_交易前 = preTrade;
        gameManager.商人UI_交易后 = afterTrade;

        preTrader = preTrade.AddComponent<shangrenpre>();
        preTrader.saveob = save;
        preTrader.gridbag = gridbag;
        preTrader.背包UI = bagPanel;
        preTrader.商人ui = traderScreen;
        preTrader.交易前ui = preTrade;
        preTrader.交易后ui = afterTrade;
        preTrader.shangrenNameDes = Label(preTrade, "shangrenNameDes");
        preTrader.shangrenDes = Label(preTrade, "shangrenDes");
        preTrader.季节 = Label(preTrade, "季节");
        preTrader.描述交换 = Label(preTrade, "描述交换");
        // The wanted goods: a button for each entry of a trader's demand, by index.
        preTrader.goodsList = new List<GameObject>();
        for (int i = 1; i <= 4; i++)
        {
            GameObject good = Obj("商品" + i, preTrade);
            good.AddComponent<Image>();
            preTrader.goodsList.Add(good);
        }
        // The four offer slots, found by their names OB1..OB4 in getItem.
        GameObject[] offers = new GameObject[4];
        Text[] offerCounts = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            offers[i] = Obj("OB" + (i + 1), preTrade, false);
            offers[i].AddComponent<Image>();
            offerCounts[i] = Label(offers[i], "OB" + (i + 1) + "数量");
        }
        preTrader.ob1 = offers[0];
        preTrader.ob2 = offers[1];
        preTrader.ob3 = offers[2];
        preTrader.ob4 = offers[3];
        preTrader.ob1numtxt = offerCounts[0];
        preTrader.ob2numtxt = offerCounts[1];
        preTrader.ob3numtxt = offerCounts[2];
        preTrader.ob4numtxt = offerCounts[3];

        // The stock list: bag and box merged by id; its children are the rows it fills, one per
        // item kind, so there are as many rows as the item table has kinds and more.
        GameObject stockList = Obj("商人库存", preTrade);
        grids.Add(stockList);
        shangrenAll stock = stockList.AddComponent<shangrenAll>();
        stock.shangrenpreUI = preTrade;
        stock.tx = Label(preTrade, "库存清单");
        preTrader.shangrenAllUI = stockList;
        for (int i = 1; i <= 40; i++)
        {
            GameObject row = Obj("库存" + i, stockList);
            shangrenItemPrefab stockRow = row.AddComponent<shangrenItemPrefab>();
            // The row's own label is its count, so the screen reads "库存<n>: <count>".
            stockRow.numTxt = row.AddComponent<Text>();
            stockRow.icon = Obj("图标", row);
            stockRow.icon.AddComponent<Image>();
        }

        afterTrader = afterTrade.AddComponent<shangren>();
        afterTrader.saveob = save;
        afterTrader.gridbag = gridbag;
        afterTrader.背包UI = bagPanel;
        afterTrader.商人ui = traderScreen;
        // The goods slots, found by their names OB1 and OB2 in getItem.
        afterTrader.ob1 = Obj("OB1", afterTrade, false);
        afterTrader.ob1.AddComponent<Image>();
        afterTrader.ob1numtxt = Label(afterTrader.ob1, "OB1数量");
        afterTrader.ob2 = Obj("OB2", afterTrade, false);
        afterTrader.ob2.AddComponent<Image>();
        afterTrader.ob2numtxt = Label(afterTrader.ob2, "OB2数量");

        // The market stays active and is moved off screen when closed (jishi.close).
        market = Obj("集市", canvas);
        market.transform.localPosition = new Vector2(-1200, 0);
        marketStalls = market.AddComponent<jishi>();
        marketStalls.saveob = save;
        GameObject[] stalls = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            stalls[i] = Obj("集市商人" + (i + 1), market, false);
            WireTrader(stalls[i].AddComponent<shangrenMsg>());
            stalls[i].GetComponent<shangrenMsg>().shangrenName = Label(stalls[i], "集市商人" + (i + 1) + "名字");
        }
        marketStalls.ob1 = stalls[0];
        marketStalls.ob2 = stalls[1];
        marketStalls.ob3 = stalls[2];
        marketStalls.ob4 = stalls[3];

        // The clock's trader of the day (built by the core).
        WireTrader(clock.商人OB.GetComponent<shangrenMsg>());
    }

    void WireTrader(shangrenMsg trader)
    {
        trader.saveob = save;
        trader.grid = gridbag;
        trader.交易前ui = preTrade;
        trader.商人UI = traderScreen;
        trader.集市 = market;
    }

    partial void LinkTrade()
    {
        // The shelter's screen, hidden while trading.
        preTrader.主界面的建筑 = home;
        afterTrader.主界面建筑 = home;
        marketStalls.主界面建筑 = home;
    }
}

using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class BagTests
{
    [Fact]
    public void EatingBreadShowsItsDetailsRaisesTheNeedsAndShrinksTheStack()
    {
        Game game = Play.NewGame(2);
        int full = Pref(game, "满腹"), stamina = Pref(game, "体力");
        // A tap on the slot runs both of its handlers: select it, then pop up its details.
        game.Do("click 面包 showDes");
        game.Do("click 面包 物品属性框弹出");
        string panel = game.Do("show 道具属性框");
        Assert.Contains("物品名: 面包", panel);
        Assert.Contains("属性类型: 食物", panel);
        Assert.Contains("满腹条: 满腹:60", panel);
        Assert.Contains("按钮名: 使用", panel);
        game.Do("click GameManager useItem");
        // Row 1001: Atribute="4:60|1:10".
        Assert.Equal(full + 60, Pref(game, "满腹"));
        Assert.Equal(stamina + 10, Pref(game, "体力"));
        Assert.Contains("面包: 2", game.Do("show Gridbag"));
        Assert.Equal(2, Pref(game, "bag_item_1_count"));
    }

    [Fact]
    public void AStackGoesIntoTheBoxAndOneUnitComesBack()
    {
        Game game = Play.NewGame(2);
        game.Do("click 箱子界面 openboxandbag");
        game.Do("click 面包 showDes");
        Assert.DoesNotContain("面包", game.Do("show Gridbag"));
        Assert.Equal("", game.Do("prefs bag_item_1_id"));
        Assert.Contains("面包: 3", game.Do("show 箱子格子"));
        // The bag's slot is gone, so this tap is the box's slot.
        game.Do("click 面包 showDes");
        Assert.Contains("面包: 2", game.Do("show 箱子格子"));
        Assert.Equal("box_item_1 = 1001|2", game.Do("prefs box_item_1"));
        Assert.Contains("面包: 1", game.Do("show Gridbag"));
        Assert.Equal(1, Pref(game, "bag_item_1_count"));
    }

    [Fact]
    public void ASavedSlotWithNothingLeftIsNotRebuilt()
    {
        Game game = Play.NewGame(2);
        // A save slot whose count has run out.
        PlayerPrefs.SetInt("bag_item_9_id", 3003);
        PlayerPrefs.SetInt("bag_item_9_count", 0);
        // Taking a unit back from the box rebuilds the bag from the save.
        game.Do("click 箱子界面 openboxandbag");
        game.Do("click 面包 showDes");
        game.Do("click 面包 showDes");
        string bag = game.Do("show Gridbag");
        Assert.Contains("面包: 1", bag);
        Assert.DoesNotContain("布料", bag);
    }

    [Fact]
    public void UsingUpAStackClearsItsSaveSlot()
    {
        Game game = Play.NewGame(2);
        Assert.Equal("tx: X1", game.Do("show 医疗箱"));
        // The medkit button uses the one 战地药包, kit slot 8.
        game.Do("click 医疗箱 OnClick");
        Assert.Equal("", game.Do("prefs bag_item_8"));
        Assert.DoesNotContain("战地药包", game.Do("show Gridbag"));
        Assert.Equal("tx: X0", game.Do("show 医疗箱"));
    }

    [Fact]
    public void AViewOnlyBoxTakesAStackButGivesNothingBack()
    {
        Game game = Play.NewGame(2);
        game.Do("click 箱子界面 onlyopenbox");
        game.Do("click 面包 showDes");
        Assert.Contains("面包: 3", game.Do("show 箱子格子"));
        game.Do("click 面包 showDes");
        Assert.DoesNotContain("面包", game.Do("show Gridbag"));
        Assert.Contains("面包: 3", game.Do("show 箱子格子"));
        Assert.Equal("box_item_1 = 1001|3", game.Do("prefs box_item_1"));
    }
}

using System.Linq;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts games the way a player does, through the host's typed commands.</summary>
static class Play
{
    /// <summary>From the title screen through the story to the main scene's profession panel.</summary>
    public static Game ToProfessionPanel()
    {
        var game = new Game();
        game.Do("click 开始游戏 OnClick");
        game.Do("click 故事界面 jixubtn1");
        game.Do("click 故事界面 jixubtn2");
        return game;
    }

    /// <summary>A new game with the chosen profession (1 the mother, 2 the father).</summary>
    public static Game NewGame(int profession = 2)
    {
        Game game = ToProfessionPanel();
        game.Do("click 职业界面 select " + profession);
        game.Do("click 职业界面 makesureSelect");
        return game;
    }

    /// <summary>A saved int, as the prefs command prints it; 0 when the key is not saved.</summary>
    public static int Pref(Game game, string key)
    {
        string line = game.Do("prefs " + key).Split('\n').FirstOrDefault(l => l.StartsWith(key + " = "));
        return line == null ? 0 : int.Parse(line.Substring(key.Length + 3));
    }
}

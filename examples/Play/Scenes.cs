/*
 * Register hands Engine.Scenes the four builders in build-index order, so Application.LoadLevel(i)
 * makes the engine run the i-th builder once the current frame ends. Each builder creates its
 * objects straight into the scene and fills in the scripts' fields, with Label adding a Text at a
 * given position. Claw, Banner and the rocks are made with Engine.Prefab instead, outside the
 * scene, so their scripts run only in copies made by Instantiate, which carry over the components
 * and field values.
 */
using UnityEngine;
using UnityEngine.UI;

// The four scenes, built in code as the engine's scene files would: 0 loading, 1 round, 2 menu, 3 shop.
public static class Scenes
{
    public static void Register()
    {
        // The array position is the scene index, so moving an entry changes what LoadLevel,
        // Leasy.Pressed and the tests reach.
        Engine.Scenes = new System.Action[] { Loading, Round, Menu, Shop };
    }

    static void Loading()
    {
        new GameObject("Loading").AddComponent<LoadingScreen>();
    }

    static void Round()
    {
        new GameObject("GM").AddComponent<GameManager>();
        // GameObject.Find sees only active objects, and the tests find GameOver only once the
        // round has ended.
        var gameOver = Label("GameOver", 0, 2);
        gameOver.AddComponent<Pts>();
        gameOver.AddComponent<Leasy>();

        var claw = Engine.Prefab("Claw");
        claw.AddComponent<Claw>();
        claw.AddComponent<LineRenderer>();
        claw.AddComponent<Collider2D>();
        var pot = new GameObject("potB");
        pot.transform.position = new Vector3(-5, -1, 0);
        var character = pot.AddComponent<MovmentChar>();
        character.y = 20;
        character.Claws = claw;
        character.ClawT = pot.transform;
        pot.AddComponent<Rigidbody2D>();
        pot.AddComponent<Collider2D>();

        var spawner = new GameObject("Spawner").AddComponent<Spawner>();
        spawner.spawnValues = new Vector3(7, 3, 0);
        spawner.spawnWait = 2;
        spawner.Value1 = Rock("Value1", 1);
        spawner.RockTeal = Rock("RockTeal", 2);
        spawner.RockGold = Rock("RockGold", 3);
        spawner.Btc = Rock("Btc", 5);
        spawner.Diomand = Rock("Diomand", 10);

        Label("TimeLeft", -4, 4).AddComponent<TLS>().x = 0;
        Label("Score", 4, 4).AddComponent<TLS>().x = 1;
        new GameObject("Exit").AddComponent<Exit>();

        // The tests find a Banner(Clone) at the Glitch object's y, -4.5, so this prefab is copied
        // there.
        var banner = Engine.Prefab("Banner");
        banner.AddComponent<Ads>();
        var glitch = new GameObject("Glitch");
        glitch.transform.position = new Vector3(0, -4.5f, 0);
        var fix = glitch.AddComponent<GlitchFix>();
        fix.Banner = banner;
        fix.Glitch = glitch.transform;
    }

    static void Menu()
    {
        Label("HighScores", 0, 3).AddComponent<HighScores>();
        new GameObject("Menu").AddComponent<Leasy>();

        var main = new GameObject("MainChar");
        main.transform.position = new Vector3(-2, 0, 0);
        main.AddComponent<Rigidbody2D>();
        var pull = main.AddComponent<Pull>();
        pull.x = 100;
        pull.y = 50;
        var sling = new GameObject("Sling");
        sling.transform.position = new Vector3(2, 0, 0);
        var band = new GameObject("Band");
        var line = band.AddComponent<Line>();
        line.MainChar = main.transform;
        line.Sling = sling.transform;
        line.BungiString = band.AddComponent<LineRenderer>();
        // This is the only collider in the menu, left at the origin with radius 0.5, so a touch at
        // (0, 0) lands on the band.
        band.AddComponent<Collider2D>();
    }

    static void Shop()
    {
        var shop = new GameObject("Shop");
        shop.AddComponent<ButtonPr>();
        shop.AddComponent<Leasy>();
        for (int i = 0; i < 4; i++)
        {
            Label("Price" + i, i, 1).AddComponent<PriceItems>().X = i;
            Label("Level" + i, i, 0).AddComponent<QuantityItems>().X = i;
        }
        // These are the same prices the rocks carry in Round; with Points saved at 1 the tests
        // read 11 on Value4.
        int[] prices = { 1, 2, 3, 5, 10 };
        for (int i = 0; i < prices.Length; i++)
            Label("Value" + i, i, -1).AddComponent<Values>().VSet = prices[i];
        Label("Points", 0, 3).AddComponent<Points>();
    }

    static GameObject Label(string name, float x, float y)
    {
        var label = new GameObject(name);
        label.transform.position = new Vector3(x, y, 0);
        label.AddComponent<Text>();
        return label;
    }

    static GameObject Rock(string name, int price)
    {
        var rock = Engine.Prefab(name);
        // The prefab keeps Price, and each Instantiate copy gets it too, under the name plus
        // (Clone).
        rock.AddComponent<AstroidBehavior>().Price = price;
        rock.AddComponent<Rigidbody2D>();
        rock.AddComponent<Collider2D>();
        return rock;
    }
}

/*
 * Every test starts from an emptied engine and registered scenes, seeds PlayerPrefs, loads a scene
 * with Load, steps frames with Run and then checks positions, label texts and saved values. The
 * engine, input and PlayerPrefs are static and shared, so test parallelization is turned off for
 * the assembly. A frame is 0.02 s, so frame counts are seconds times 50. Find sees only active
 * objects, so a null from it means destroyed or switched off.
 */
using System.Linq;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of shared/JOBS.md, played through the start's scenes and the engine stand-in's frames.
public class JobTests
{
    /// <summary>
    /// Reset empties objects, routines, touches, input and PlayerPrefs, so no save or object leaks
    /// in from the test before.
    /// </summary>
    public JobTests()
    {
        Engine.Reset();
        Scenes.Register();
    }

    // Scene i is built at the end of one frame; then n frames run in it.
    static void Load(int i, int n = 0) { Application.LoadLevel(i); Run(n + 1); }
    static void Run(int n) { while (n-- > 0) Engine.Frame(); }
    static GameObject Find(string name) { return GameObject.Find(name); }
    static string Text(string name) { return Find(name).GetComponent<Text>().text; }
    /// <summary>
    /// Destroyed and deactivated objects both count as out, since Active keeps only active scene
    /// objects.
    /// </summary>
    static bool InScene(GameObject o) { return Engine.Active.Contains(o); }
    /// <summary>
    /// Prefabs are outside the scene, so only copies such as Value1(Clone) are counted.
    /// </summary>
    static GameObject[] Rocks() { return Engine.Active.Where(o => o.GetComponent<AstroidBehavior>() != null).ToArray(); }

    // A round without waves; the spawner is handed back for its rock prefabs.
    static Spawner QuietRound()
    {
        Load(1);
        var spawner = Find("Spawner");
        // Because the spawner is switched off before its first frame, its Start is never called
        // and it never starts a wave; routines of an inactive owner would not run either.
        spawner.SetActive(false);
        Run(1);
        // GetComponent still works on the inactive object, which keeps the rock prefabs for the
        // tests to copy.
        return spawner.GetComponent<Spawner>();
    }

    [Fact]
    public void LoadingScreenOpensTheMenu()
    {
        Load(0);
        Assert.NotNull(Find("Loading"));
        // One frame is enough: the loading script asks for scene 2 during it, and the menu is
        // built at its end.
        Run(1);
        Assert.Null(Find("Loading"));
        Assert.NotNull(Find("HighScores"));
    }

    [Fact]
    public void ButtonChangesScene()
    {
        Load(2);
        Find("Menu").GetComponent<Leasy>().Pressed(3);
        Run(1);
        Assert.Null(Find("Menu"));
        Assert.NotNull(Find("Shop"));
    }

    [Fact]
    public void ClockRunsOutAndShowsGameOver()
    {
        PlayerPrefs.SetInt("ETime", 2);
        QuietRound();
        var gm = Find("GM").GetComponent<GameManager>();
        Assert.Equal("TimeLeft: 62", Text("TimeLeft"));
        Assert.Null(Find("GameOver"));
        Run(45);
        Assert.Equal(61, gm.TimeLeft);
        Run(54);
        Assert.Equal(61, gm.TimeLeft);
        Run(1 + 60 * 55);
        Assert.Equal(0, gm.TimeLeft);
        // Reaching 0 does not yet show the panel; within three more frames the label reads 0, the
        // pot is gone and GameOver is active.
        Assert.Null(Find("GameOver"));
        Run(3);
        Assert.Equal("TimeLeft: 0", Text("TimeLeft"));
        Assert.Null(Find("potB"));
        Assert.NotNull(Find("GameOver"));
    }

    [Fact]
    public void PanelShowsOnce()
    {
        QuietRound();
        Find("Exit").GetComponent<Exit>().Dest();
        Run(3);
        // Hiding the shown panel by hand and then running five more frames checks that nothing
        // shows it a second time.
        Find("GameOver").SetActive(false);
        Run(5);
        Assert.Null(Find("GameOver"));
    }

    [Fact]
    public void SpawnerSendsRocksInWaves()
    {
        Load(1);
        // Without the pot, no rock can meet it and end the round while the waves are counted.
        Object.Destroy(Find("potB"));
        Run(1);
        Find("GM").GetComponent<GameManager>().ETime = 100;
        var rock = Assert.Single(Rocks());
        Assert.Equal(7, rock.transform.position.x);
        Assert.InRange(rock.transform.position.y, -3, 3);
        // The first gap is spawnWait, 2 s; from then on ETime 100 makes Speed 1 and the gap 1 s.
        int[] frames = { 99, 1, 49, 1 }, counts = { 1, 2, 2, 3 };
        for (int i = 0; i < frames.Length; i++)
        {
            Run(frames[i]);
            Assert.Equal(counts[i], Rocks().Length);
        }
    }

    [Fact]
    public void OreRaisesTheRareShare()
    {
        foreach (int ore in new[] { 0, 81 })
        {
            PlayerPrefs.SetInt("Ore", ore);
            Load(1);
            Object.Destroy(Find("potB"));
            Find("Spawner").GetComponent<Spawner>().spawnWait = 0;
            Run(300);
            var rocks = Rocks().Skip(1).ToList();
            int common = rocks.Count(o => o.name == "Value1(Clone)");
            // Count * 6 / 10 rounds down: with 25 rocks, at least 15 must be Value1 clones when
            // Ore is 0.
            if (ore == 0) Assert.InRange(common, rocks.Count * 6 / 10, rocks.Count);
            else Assert.Equal(0, common);
        }
    }

    [Fact]
    public void RocksLaunchLeftHarderLaterAndGoPastSeven()
    {
        var rock = QuietRound().Value1;
        var early = Object.Instantiate(rock, new Vector3(0, 3, 0), Quaternion.identity);
        Run(1);
        Find("GM").GetComponent<GameManager>().TimeLeft -= 50;
        var late = Object.Instantiate(rock, new Vector3(0, 3, 0), Quaternion.identity);
        Run(1);
        // One frame in, the launch speeds are -1.6 and -2.6 per second; here, taking 50 from
        // TimeLeft made the leftward launch 1 faster.
        Assert.Equal(-1.6f, early.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.Equal(-2.6f, late.GetComponent<Rigidbody2D>().velocity.x, 3);
        Run(150);
        Assert.False(InScene(late));
        Assert.True(InScene(early));
        Run(100);
        Assert.False(InScene(early));
    }

    [Fact]
    public void PotBobsAndThrowsOneTetheredClaw()
    {
        PlayerPrefs.SetInt("Claw", 30);
        QuietRound();
        var pot = Find("potB");
        Run(249);
        float top = pot.transform.position.y;
        // Starting from y -1, the pot has climbed to 1 after 249 more frames, and 100 frames later
        // it is lower.
        Assert.Equal(1f, top, 2);
        Run(100);
        Assert.True(pot.transform.position.y < top);

        var p = pot.transform.position;
        Engine.Touch(10, p.y);
        Run(1);
        var claw = Find("Claw(Clone)");
        Assert.Equal(p.x + 1, claw.transform.position.x);
        Run(10);
        Assert.Equal(1, Engine.Active.Count(o => o.name == "Claw(Clone)"));
        // Ten frames at 5.6 units a second, 0.02 s each, move the claw 1.12 past its start; only
        // one claw exists even though the finger is still down.
        Assert.Equal(p.x + 1 + 10 * 5.6f * 0.02f, claw.transform.position.x, 3);
        Assert.Equal(pot.transform.position.x, claw.GetComponent<LineRenderer>().GetPosition(1).x);
        Run(90);
        Assert.False(InScene(claw));
        claw = Find("Claw(Clone)");
        // Destroying the pot must take whatever claw is found now out of the scene within two
        // frames.
        Object.Destroy(pot);
        Run(2);
        Assert.False(InScene(claw));
    }

    [Fact]
    public void ClawCatchesARockForItsPricePlusPoints()
    {
        PlayerPrefs.SetInt("Points", 2);
        var spawner = QuietRound();
        var p = Find("potB").transform.position;
        // Rock and claw overlap once their centres are closer than 0.5 + 0.5; the rock is placed
        // where the touch aimed, 3 units right of the pot.
        Engine.Touch(p.x + 3, p.y);
        Run(1);
        var claw = Find("Claw(Clone)");
        var rock = Object.Instantiate(spawner.Btc, new Vector3(p.x + 3, p.y, 0), Quaternion.identity);
        Run(20);
        Assert.False(InScene(claw));
        Assert.False(InScene(rock));
        // Btc's price of 5 plus Points level 2 makes 7.
        Assert.Equal(7, Find("GM").GetComponent<GameManager>().Score);
        Assert.Equal("Score: 7", Text("Score"));
    }

    [Fact]
    public void RockThatMeetsThePotEndsTheRound()
    {
        var spawner = QuietRound();
        // Placed on the pot, the rock's collider overlaps it at distance 0, so the next frame's
        // physics reports the hit.
        var rock = Object.Instantiate(spawner.Value1, Find("potB").transform.position, Quaternion.identity);
        Run(3);
        Assert.False(InScene(rock));
        Assert.Null(Find("potB"));
        Assert.NotNull(Find("GameOver"));
    }

    [Fact]
    public void ExitRemovesThePotAndEndsTheRound()
    {
        QuietRound();
        Find("Exit").GetComponent<Exit>().Dest();
        Run(3);
        Assert.Null(Find("potB"));
        Assert.NotNull(Find("GameOver"));
    }

    // Score 4 saved, HighScore 6: a round of 7 banks 11 and beats the HighScore.
    [Fact]
    public void GameOverBanksTheRoundOnce()
    {
        PlayerPrefs.SetInt("Score", 4);
        PlayerPrefs.SetInt("HighScore", 6);
        QuietRound();
        Find("GM").GetComponent<GameManager>().Score = 7;
        Find("Exit").GetComponent<Exit>().Dest();
        Run(10);
        Assert.Equal(11, PlayerPrefs.GetInt("Score"));
        Assert.Equal(7, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal("Points Total: 11", Text("GameOver"));
    }

    [Fact]
    public void ZeroOrLowRoundsLeaveHighScore()
    {
        PlayerPrefs.SetInt("Score", 4);
        PlayerPrefs.SetInt("HighScore", 6);
        foreach (int score in new[] { 0, 5 })
        {
            QuietRound();
            Find("GM").GetComponent<GameManager>().Score = score;
            Find("Exit").GetComponent<Exit>().Dest();
            Run(5);
        }
        // The saved 4 plus rounds of 0 and 5 banks 9; neither round beats 6, so HighScore stays.
        Assert.Equal(9, PlayerPrefs.GetInt("Score"));
        Assert.Equal(6, PlayerPrefs.GetInt("HighScore"));
    }

    /// <summary>
    /// This is the same order as the shop's X indices 0 to 3 and as BuyAll's purchases.
    /// </summary>
    static readonly string[] Upgrades = { "ETime", "Ore", "Claw", "Points" };

    static int[] Levels() { return Upgrades.Select(PlayerPrefs.GetInt).ToArray(); }

    static void BuyAll()
    {
        var shop = Find("Shop").GetComponent<ButtonPr>();
        shop.ETime();
        shop.Ore();
        shop.Claw();
        shop.Points();
    }

    // Costs 0²+1, 3²+2, 0²+3 and 0²+4: 19 in all.
    [Fact]
    public void UpgradesCostLevelSquaredPlusBase()
    {
        PlayerPrefs.SetInt("Score", 19);
        PlayerPrefs.SetInt("Ore", 3);
        Load(3);
        BuyAll();
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
        Assert.Equal(new[] { 1, 4, 1, 1 }, Levels());
    }

    [Fact]
    public void TooLittleScoreBuysNothing()
    {
        PlayerPrefs.SetInt("Score", 1);
        PlayerPrefs.SetInt("ETime", 1);
        Load(3);
        BuyAll();
        Assert.Equal(1, PlayerPrefs.GetInt("Score"));
        // ETime at level 1 costs 1²+1 = 2, and the others cost 0²+2, 0²+3 and 0²+4, so a score of
        // 1 buys nothing.
        Assert.Equal(new[] { 1, 0, 0, 0 }, Levels());
    }

    [Fact]
    public void ShopAndMenuShowTheSavedValues()
    {
        int[] levels = { 2, 1, 3, 1 };
        for (int i = 0; i < 4; i++) PlayerPrefs.SetInt(Upgrades[i], levels[i]);
        PlayerPrefs.SetInt("Score", 7);
        PlayerPrefs.SetInt("HighScore", 9);
        Load(3, 1);
        // Levels 2, 1, 3, 1 give 2²+1 = 5, 1²+2 = 3, 3²+3 = 12 and 1²+4 = 5; Value4 is 10 plus
        // Points level 1.
        Assert.Equal(new[] { "5", "3", "12", "5" }, Enumerable.Range(0, 4).Select(i => Text("Price" + i)));
        Assert.Equal(new[] { "2", "1", "3", "1" }, Enumerable.Range(0, 4).Select(i => Text("Level" + i)));
        Assert.Equal("11", Text("Value4"));
        Assert.Equal("Points: 7", Text("Points"));
        Load(2, 1);
        Assert.Equal("Top Score: 9", Text("HighScores"));
    }

    [Fact]
    public void BannerAsksForOneStandardAdAtTheBottom()
    {
        Load(1, 2);
        Assert.Equal(-4.5f, Find("Banner(Clone)").transform.position.y);
        var banner = BannerClient.Created.Last();
        Assert.Equal(AdPosition.Bottom, banner.Position);
        Assert.Equal(new[] { 320, 50 }, new[] { banner.Size.Width, banner.Size.Height });
        // Created keeps every banner of the whole run across tests, so only the newest one is
        // checked.
        Assert.Equal(1, banner.Loaded);
    }

    [Fact]
    public void BandFollowsTheFingerUntilReleased()
    {
        Load(2);
        var band = Find("Band").GetComponent<LineRenderer>();
        var main = Find("MainChar").transform;
        Engine.Touch(0, 0);
        // The touch at (0, 0) lands on the Band's collider; one frame later, end 0 is at MainChar
        // and end 1 at the Sling, x 2.
        Run(1);
        var from = main.position;
        Run(1);
        Assert.Equal(from.x, band.GetPosition(0).x);
        Assert.Equal(2f, band.GetPosition(1).x);
        Engine.Release();
        Run(2);
        Assert.Equal("(5, 5)", band.GetPosition(0) + "");
        Assert.Equal("(5, 5)", band.GetPosition(1) + "");
    }

    [Fact]
    public void PullShrinksOnePercentAFrame()
    {
        Load(2);
        var main = Find("MainChar");
        Run(100);
        // 100 × 0.99^100 is about 36.6, and MainChar has moved right of its start at x -2.
        Assert.Equal(100 * System.Math.Pow(0.99, 100), main.GetComponent<Pull>().x, 2);
        Assert.True(main.transform.position.x > -2);
    }
}

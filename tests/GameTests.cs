using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the scripts keep static state and the stand-in one scene, so the tests run one at a time.
public class GameTests
{
    public GameTests()
    {
        Random.InitState(1);
        Game.Load();
        Game.Run("wait");
    }

    static GameObject Get(string name) => Game.Get(name);

    static int Count(string name) => Engine.objects.Count(g => g.name == name);

    static Vector3 Place(string name) => Get(name).transform.position;

    static string Text(string name) => Get(name).GetComponent<TMP_Text>().text;

    // Drops a rain drop from the spawner's prefab onto the player.
    static string Catch()
    {
        Object.Instantiate(Get("Spawner 1").GetComponent<RainSpawn>().rainDrop, Place("Player"), Quaternion.identity);
        return Game.Run("wait");
    }

    static GameObject Plant()
    {
        for (var i = 0; i < 7; i++)
        {
            Catch();
        }
        Game.Run("down");
        return Get("Plant(Clone)");
    }

    [Fact]
    public void GameOpensOnTheMenuAndASideKeyStartsIt()
    {
        var body = Get("Player").GetComponent<Rigidbody2D>();
        Assert.True(Get("Menu").activeSelf && Get("First Text").activeSelf && !Get("Second Text").activeSelf);
        Assert.Equal(RigidbodyType2D.Kinematic, body.bodyType);
        Assert.Equal(Place("Pin"), Place("Player"));
        Assert.False(Get("Spawner 1").activeSelf || Get("Spawner 2").activeSelf || Get("Particles").activeSelf);
        Game.Run("d");
        Assert.False(Get("Menu").activeSelf);
        Assert.True(Get("Spawner 1").activeSelf && Get("Spawner 2").activeSelf);
        Assert.Equal(RigidbodyType2D.Dynamic, body.bodyType);
    }

    [Fact]
    public void SideKeysPushThePlayerAndTurnItsParticlesWithinTheBoundary()
    {
        var particles = Get("Movement Particles");
        Assert.Equal("Not a frame count: 3O", Game.Run("right 3O"));
        Assert.Equal(Place("Pin"), Place("Player"));
        Game.Run("right  30");
        Assert.InRange(Place("Player").x, 0.1f, 8);
        Assert.True(particles.activeSelf);
        Assert.Equal(0, particles.transform.rotation.eulerAngles.y);
        Game.Run("wait");
        Assert.False(particles.activeSelf);
        Game.Run("right 300");
        Assert.InRange(Place("Player").x, 7.9f, 8);
        Game.Run("a 600");
        Assert.InRange(Place("Player").x, -8, -7.9f);
        Assert.Equal(180, particles.transform.rotation.eulerAngles.y);
    }

    [Fact]
    public void SpawnersDropRainInTheirRangeAndSpeedUpEvery25SecondsDownToAFloor()
    {
        Game.Run("right");
        while (Count("Rain Drop(Clone)") == 0)
        {
            Game.Run("wait");
        }
        var drop = Place("Rain Drop(Clone)");
        var spawner = drop.y == Place("Spawner 1").y ? Get("Spawner 1") : Get("Spawner 2");
        Assert.Equal(spawner.transform.position.y, drop.y);
        Assert.InRange(drop.x, -spawner.transform.position.x, spawner.transform.position.x);
        var rain = spawner.GetComponent<RainSpawn>();
        Assert.InRange(rain.timer, 0.8f, 1.2f);
        Get("Player").SetActive(false); // out of the rain, so that no catch overflows and resets the spawners
        Game.Run("wait 1500");
        Assert.Equal(0.65f, rain.minTime, 3);
        Assert.Equal(1.05f, rain.maxTime, 3);
        Game.Run("wait 7500");
        Assert.Equal(0.05f, rain.minTime, 3);
        Assert.Equal(0.45f, rain.maxTime, 3);
    }

    [Fact]
    public void ACaughtDropScoresChargesAndSoundsAndOneOnTheGroundSplashes()
    {
        Assert.EndsWith("sounds: Rain Collect Sound", Catch());
        Assert.Equal(1, ScoreScript.Score);
        Assert.Equal(1, ScoreScript.PlantCharge);
        Assert.Equal(0, Count("Rain Drop(Clone)"));
        Object.Instantiate(Get("Spawner 1").GetComponent<RainSpawn>().rainDrop, new Vector3(5, 0), Quaternion.identity);
        Assert.EndsWith("sounds: ", Game.Run("wait 20"));
        Assert.Equal(0, Count("Rain Drop(Clone)"));
        Assert.Equal(1, Count("Splash(Clone)"));
        Assert.Equal(1, ScoreScript.Score);
        Game.Run("wait 90");
        Assert.Equal(0, Count("Splash(Clone)"));
    }

    [Fact]
    public void ScoreShowsWithAPopupAndTheBestOutlivesARunUntilH()
    {
        Game.Run("h");
        Catch();
        Assert.Equal("Drops: 1", Text("Score Text"));
        Assert.Equal("+1", Text("Score Popup"));
        Assert.True(Get("Score Popup").activeSelf);
        Assert.Equal("HighScore: 1", Text("High Score Text"));
        Game.Run("wait 59");
        Assert.True(Get("Score Popup").activeSelf);
        Game.Run("wait");
        Assert.False(Get("Score Popup").activeSelf);
        Game.Load();
        Game.Run("wait");
        Assert.Equal("Drops: 0", Text("Score Text"));
        Assert.Equal("HighScore: 1", Text("High Score Text"));
        Game.Run("h");
        Assert.Equal("HighScore: 0", Text("High Score Text"));
    }

    [Fact]
    public void SliderAndChargerFollowTheCharge()
    {
        Catch();
        Catch();
        Assert.Equal(2, Get("Charge Slider").GetComponent<Slider>().value);
        Assert.Equal(Place("Charger Parent") + new Vector3(0, -0.14f + 0.5f / 7 * 2), Place("Charger"));
    }

    [Fact]
    public void TheEighthChargeBurstsAndResetsTheGameWhichRestartsOnlyAfter2Seconds()
    {
        for (var i = 0; i < 7; i++)
        {
            Catch();
        }
        Game.Run("right 30");
        Catch();
        Assert.True(Place("Destroyed Particles(Clone)").x > 0);
        Assert.True(Get("Menu").activeSelf && !Get("First Text").activeSelf && Get("Second Text").activeSelf);
        Assert.Equal(Place("Pin"), Place("Player"));
        Assert.Equal(RigidbodyType2D.Kinematic, Get("Player").GetComponent<Rigidbody2D>().bodyType);
        Assert.Equal(0, ScoreScript.Score);
        Assert.Equal(0, ScoreScript.PlantCharge);
        Assert.False(Get("Spawner 1").activeSelf || Get("Spawner 2").activeSelf || Get("Particles").activeSelf);
        Game.Run("right");
        Assert.True(Get("Menu").activeSelf);
        Game.Run("wait 300");
        Assert.Equal(0, Count("Destroyed Particles(Clone)"));
        Game.Run("left");
        Assert.False(Get("Menu").activeSelf);
    }

    [Fact]
    public void PlantingNeedsAFullChargeAndAPartialOneFails()
    {
        Game.Run("space");
        Assert.Equal(0, ScoreScript.Score + Count("Failure Particles(Clone)"));
        Catch();
        Catch();
        Game.Run("s");
        Assert.Equal(0, ScoreScript.PlantCharge);
        Assert.Equal(-8, ScoreScript.Score);
        Assert.Equal(1, Count("Failure Particles(Clone)"));
        Game.Run("wait 91");
        Assert.Equal(0, Count("Failure Particles(Clone)"));
        var plant = Plant();
        Assert.Equal(new Vector3(Place("Player").x, -0.68f), plant.transform.position);
        Assert.Equal(0, ScoreScript.PlantCharge);
    }

    [Fact]
    public void APlantGrowsThroughItsStagesAndIsHarvestedOnlyInStage4()
    {
        var animator = Plant().GetComponent<Animator>();
        Assert.EndsWith("sounds: Stage Sound", Game.Run("wait 301"));
        Assert.Equal("Stage2->", animator.state);
        Game.Run("up");
        Assert.Equal(7, ScoreScript.Score);
        Game.Run("wait 599");
        Assert.Equal("Stage3->", animator.state);
        Game.Run("wait 420");
        Assert.Equal("Stage4->", animator.state);
        Assert.EndsWith("sounds: Plant Collect Sound", Game.Run("w"));
        Assert.Equal(7 + 16, ScoreScript.Score);
        Assert.Null(Get("Plant(Clone)"));
    }

    [Fact]
    public void APlantOutOfReachDiesAndIsGone()
    {
        var plant = Plant();
        Game.Run("right 60");
        Game.Run("wait 1261");
        var score = ScoreScript.Score;
        Game.Run("up");
        Assert.Equal(score, ScoreScript.Score);
        Game.Run("wait 150");
        Assert.Equal("Death->", plant.GetComponent<Animator>().state);
        Game.Run("wait 180");
        Assert.Null(Get("Plant(Clone)"));
    }

    [Fact]
    public void CloudsComeEvery2To6SecondsDriftRightAndAreGoneAfter120Seconds()
    {
        var first = Engine.objects.Single(g => g.GetComponent<CloudMovement>() != null);
        var cloud = first.GetComponent<CloudMovement>();
        Game.Run("wait 60");
        Assert.InRange(cloud.SpeedSetter, 0.1f, 0.8f);
        Assert.InRange(cloud.ScaleSetter, 0.7f, 2);
        Assert.Equal(cloud.ScaleSetter, first.transform.localScale.x);
        Assert.Equal(-10 + cloud.SpeedSetter * 61 / 60, first.transform.position.x, 3);
        Assert.Single(Engine.objects, g => g.GetComponent<CloudMovement>() != null);
        Game.Run("wait 300");
        Assert.InRange(Engine.objects.Count(g => g.GetComponent<CloudMovement>() != null), 2, 4);
        Game.Run("wait 6840");
        Assert.DoesNotContain(first, Engine.objects);
    }

    [Fact]
    public void LightningThenThunderThenTheThunderIsGone()
    {
        Assert.True(Get("Lightning").activeSelf);
        Assert.False(Get("Thunder").activeSelf);
        Game.Run("wait 30");
        Assert.True(Get("Thunder").activeSelf);
        Game.Run("wait 119");
        Assert.NotNull(Get("Thunder Object"));
        Game.Run("wait");
        Assert.Null(Get("Thunder Object"));
    }

    [Fact]
    public void MenuButtonsShowAndHideTheTutorialAndTheParticlesAndQuit()
    {
        Assert.False(Get("Tutorial").activeSelf);
        Game.Run("tutorial");
        Assert.True(Get("Tutorial").activeInHierarchy);
        Game.Run("tutorial");
        Assert.False(Get("Tutorial").activeSelf);
        Game.Run("particles");
        Assert.True(Get("Particles").activeSelf);
        Game.Run("particles");
        Assert.False(Get("Particles").activeSelf);
        Game.Run("quit");
        Assert.True(Application.quitting);
    }
}

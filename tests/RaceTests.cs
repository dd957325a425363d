/*
 * Plays the desert, city and forests levels through the host and checks driving, road segments,
 * pick-ups, traffic, crashes and sound. Commands stand in for the player: tilt steers, speed sets
 * the dashboard speed, and hit names what is run into, with an optional second object doing the
 * hitting. The ranges in the asserts absorb drift from frame timing and rounding.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
    /// <summary>
    /// The desert is free, and 1.3 seconds is enough for it to load past LoadingAds.
    /// </summary>
    const string Race = Game.Garage + Game.Desert;

    [Fact]
    public void TheCarChosenInTheGarageRacesWhenBought()
    {
        // Car2Status is preset, so car 2 is owned and races; over 10 s the score grows by about 5
        // and the distance by about 2.
        var host = Game.Play(Game.Garage + "tap CarGarageRotation.buttonclick\n" + Game.Desert, () => PlayerPrefs.SetInt("Car2Status", 1));
        Assert.True(Game.Shows("Car2") && !Game.Shows("Car1"));
        int score = Game.NumberOf("ScoreText"), distance = Game.NumberOf("DistanceText");
        host.Run("wait 10");
        Assert.InRange(Game.NumberOf("ScoreText") - score, 4, 6);
        Assert.InRange(Game.NumberOf("DistanceText") - distance, 1, 3);

        // Left from car 1 lands on car 3, which is not bought, so car 1 races instead.
        Game.Play(Game.Garage + "tap CarGarageRotation.leftclick\n" + Game.Desert);
        Assert.True(Game.Shows("Car1") && !Game.Shows("Car3"));
    }

    [Fact]
    public void TiltingPastATenthSteersSideways()
    {
        // A tilt of exactly 0.1 does not steer; 0.15 held for one second moves the car to z ≈ 4.5,
        // and −0.15 brings it back.
        var host = Game.Play(Race + "tilt 0.1\nwait 1");
        Transform car = Game.Object("Car1").transform;
        Assert.Equal(0, car.position.z, 3);

        host.Run("tilt 0.15\nwait 1");
        Assert.Equal(4.5, car.position.z, 1);
        host.Run("tilt -0.15\nwait 1");
        Assert.Equal(0, car.position.z, 0);
    }

    [Theory]
    [InlineData("desertSelect", "D", 4, 195.6f)]
    [InlineData("citySelect", "C", 5, 180f)]
    [InlineData("forestSelect", "F", 4, 142f)]
    public void EachPassPutsTheNextSegmentAheadAndPassedOnesGo(string select, string road, int segments, float length)
    {
        var host = Game.Play(Game.Garage + "tap SelectScene." + select + "\nwait 1.3", () =>
        {
            PlayerPrefs.SetInt("Level2Status", 1);
            PlayerPrefs.SetInt("Level3Status", 1);
        });
        string passed = road + "1";
        for (int i = 2; i <= segments; i++)
        {
            host.Run("hit " + passed);
            passed = road + i + "(Clone)";
            // Each clone sits one segment length further back on x: in the desert D2 is at −195.6,
            // D3 at −391.2 and D4 at −586.8.
            Assert.Equal(-length * (i - 1), Game.Object(passed).transform.position.x, 1);
        }
        host.Run("hit " + passed);
        // Passing the last segment starts the cycle again with a second copy of segment 2.
        Assert.Equal(2, Engine.objects.Count(o => o.name == road + "2(Clone)"));

        host.Run("hit PathDest");
        Assert.Null(Game.Object(road + "1"));
    }

    [Fact]
    public void PickUpsScoreTwentyAndAreGone()
    {
        var host = Game.Play(Race);
        foreach (string pickUp in new[] { "Coin", "Diamond", "Star" })
            Assert.Single(Engine.objects, o => o.name == pickUp && o.activeInHierarchy);
        int score = Game.NumberOf("ScoreText");

        host.Run("hit Coin\nwait 0.04\nhit Diamond\nwait 0.04\nhit Star\nwait 0.04");
        // Three pick-ups at 20 each give 60; the allowance of 1 covers score gained while driving
        // and rounding.
        Assert.InRange(Game.NumberOf("ScoreText") - score, 60, 61);
        Assert.False(Game.Shows("Coin") || Game.Shows("Diamond") || Game.Shows("Star"));
        Assert.Equal("1", Game.TextOf("DiamondCount"));
        Assert.Equal("1", Game.TextOf("StarCount"));
        Assert.True(Game.Plays("CoinSound"));
        Assert.True(Game.Shows("CarStars"));
        // The star effect on the car is gone within half a second.
        host.Run("wait 0.5");
        Assert.False(Game.Shows("CarStars"));
    }

    [Fact]
    public void TrafficDrivesOnAndThePoliceSirenPlaysFarFromThePlayer()
    {
        var host = Game.Play(Race);
        Transform traffic = Game.Object("Traffic").transform;
        float x = traffic.position.x;
        host.Run("wait 1");
        // Traffic moves about 10 units a second toward negative x, and reaching TrafficEnd hides
        // it.
        Assert.Equal(x - 10, traffic.position.x, 0);
        host.Run("hit TrafficEnd Traffic");
        Assert.False(Game.Shows("Traffic"));

        Assert.False(Game.Plays("Police"));
        // After D1 is passed at least one police siren plays, and a crash silences every one of
        // them.
        host.Run("hit D1\nwait 0.04");
        var police = Engine.objects.Where(o => o.name == "Police" && o.activeInHierarchy).Select(o => o.GetComponent<AudioSource>()).ToList();
        Assert.Contains(police, p => p.enabled);

        host.Run(Game.Crash);
        Assert.DoesNotContain(police, p => p.enabled);
    }

    [Fact]
    public void HittingTrafficFasterThan320EndsTheRace()
    {
        // 320 is not above the limit, so the run goes on with no crash screen.
        var host = Game.Play(Race + "wait 2.1\nspeed 320\nhit Traffic\nwait 2");
        Assert.True(Game.Shows("InGameControlPanel") && !Game.Shows("GlassBroke") && !Game.Shows("GameOverAdd"));

        host.Run("speed 321\nhit Traffic\nwait 0.04");
        Assert.False(Game.Object("Car1").GetComponent<RCCCarControllerV2>().enabled);
        Assert.True(Game.Shows("GlassBroke") && !Game.Shows("InGameControlPanel"));
        Assert.False(Game.Plays("Music") || Game.Plays("EngineSound") || Game.Plays("BoostSound"));
        // The game-over ad panel appears between 1.24 and 1.44 seconds after the hit.
        host.Run("wait 1.2");
        Assert.False(Game.Shows("GameOverAdd"));

        // A new best total is saved and offers the ad.
        host.Run("wait 0.2");
        Assert.True(Game.Shows("GameOverAdd") && !Game.Shows("GlassBroke"));
        int score = Game.NumberOf("FinalScoreAd"), distance = Game.NumberOf("FinalDistanceAd");
        // Distance is about four times the score; the total shown is their sum within rounding,
        // and it becomes the saved Score.
        Assert.InRange(distance, 4 * score - 2, 4 * score + 2);
        Assert.InRange(Game.NumberOf("TotalScoreAd") - score - distance, -1, 1);
        Assert.Equal(Game.TextOf("TotalScoreAd"), PlayerPrefs.GetFloat("Score").ToString("0"));

        // A saved Score of 100000 is above this run's total, so the plain game-over panel shows
        // and the saved Score stays.
        Game.Play(Race + Game.Crash, () => PlayerPrefs.SetFloat("Score", 100000));
        Assert.True(Game.Shows("GameOverPanel") && !Game.Shows("GameOverAdd"));
        Assert.InRange(Game.NumberOf("TotalScore") - Game.NumberOf("FinalScore") - Game.NumberOf("FinalDistance"), -1, 1);
        Assert.Equal(100000, PlayerPrefs.GetFloat("Score"));
    }

    [Fact]
    public void MusicStartsAfterTwoSecondsAndTheSoundButtonSwitchesIt()
    {
        // Music is still silent 1.8 seconds after the level wait and plays by 2.0; each SoundClick
        // flips both the music and the on and off icons.
        var host = Game.Play(Race + "wait 1.8");
        Assert.False(Game.Plays("Music"));
        host.Run("wait 0.2");
        Assert.True(Game.Plays("Music"));

        host.Run("tap GamePlaySound.SoundClick\nwait 0.04");
        Assert.False(Game.Plays("Music"));
        Assert.True(Game.Shows("SoundOff") && !Game.Shows("SoundOn"));
        host.Run("tap GamePlaySound.SoundClick\nwait 0.04");
        Assert.True(Game.Plays("Music"));
        Assert.True(Game.Shows("SoundOn") && !Game.Shows("SoundOff"));
    }

    [Fact]
    public void TheBoostIsOffAfterTheFirstPassAndOnAfterTheSecond()
    {
        // The first pass over BoostSwitch hides the boost, and the second shows it.
        var host = Game.Play(Race + "hit BoostSwitch");
        Assert.False(Game.Shows("Boost"));
        host.Run("hit BoostSwitch");
        Assert.True(Game.Shows("Boost"));
    }
}

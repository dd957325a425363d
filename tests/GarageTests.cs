/*
 * Drives the garage and level-select screens through the host and checks what they show and save.
 * Game.Play starts each session from reset statics and runs an optional setup, such as a preset
 * Score or an owned level, before the commands, and host.Run continues that same session.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests
{
    /// <summary>
    /// Moves one car forward; the wait lets the garage's per-frame updates run before anything is
    /// checked.
    /// </summary>
    const string Next = "tap CarGarageRotation.buttonclick\nwait 0.1\n";

    [Fact]
    public void NextAndPreviousWrapAroundTheThreeCars()
    {
        var host = Game.Play(Game.Garage + Next);
        Assert.True(Game.Shows("Car2") && Game.Shows("Acceleration2"));
        Assert.Equal(1, CarGarageRotation.car_number);

        // From car index 1, two more steps go to 2 and then wrap to 0; one step left from 0 wraps
        // round to index 2, the third car.
        host.Run(Next + Next);
        Assert.True(Game.Shows("Car1") && !Game.Shows("Car3"));
        Assert.Equal(0, CarGarageRotation.car_number);

        host.Run("tap CarGarageRotation.leftclick\nwait 0.1");
        Assert.True(Game.Shows("Car3") && Game.Shows("Acceleration3") && !Game.Shows("Car1"));
        Assert.Equal(2, CarGarageRotation.car_number);
    }

    [Fact]
    public void TheCarOnShowDrivesInAndStopsAtTheTurnPoint()
    {
        var host = Game.Play(Game.Garage + Next);
        Transform car = Game.Object("Car2").transform;
        Vector3 driving = car.position;
        // While the car is still driving in, the arrow buttons stay locked; only the hit on
        // TurnPoint stops it, shows the skid and unlocks both.
        Assert.False(Game.Object("RightButton").GetComponent<Button>().interactable);

        host.Run("wait 0.1");
        Assert.NotEqual(driving, car.position);
        Assert.False(Game.Shows("Skid"));

        host.Run("hit TurnPoint Car2\nwait 0.1");
        Vector3 stopped = car.position;
        host.Run("wait 0.5");
        Assert.Equal(stopped, car.position);
        Assert.True(Game.Shows("Skid"));
        Assert.True(Game.Object("RightButton").GetComponent<Button>().interactable);
        Assert.True(Game.Object("LeftButton").GetComponent<Button>().interactable);
    }

    [Fact]
    public void CarsTwoAndThreeAreBoughtWithEnoughScore()
    {
        // Lock1 never shows because ShowLock needs an index above 0. Car 2 sits at index 1 and
        // costs 1 × 1000, so 1500 leaves 500 and its status is saved as 1.
        var host = Game.Play(Game.Garage + "wait 0.1", () => PlayerPrefs.SetFloat("Score", 1500));
        Assert.False(Game.Shows("Lock1"));

        host.Run(Next);
        Assert.True(Game.Shows("Lock2"));
        host.Run("tap CarBuySystem.buyCar");
        Assert.Equal(1, PlayerPrefs.GetInt("Car2Status"));
        Assert.Equal(500, PlayerPrefs.GetFloat("Score"));
        Assert.Equal("500", Game.TextOf("UserScore"));
        Assert.False(Game.Shows("Lock2"));

        // Car 3 costs 2 × 1000 = 2000, which is more than the 500 left, so buyCar only shows Less
        // and saves nothing.
        host.Run(Next + "tap CarBuySystem.buyCar");
        Assert.True(Game.Shows("Lock3") && Game.Shows("Less"));
        Assert.Equal(0, PlayerPrefs.GetInt("Car3Status"));
        Assert.Equal(500, PlayerPrefs.GetFloat("Score"));
    }

    [Fact]
    public void DesertIsFreeAndTooLittleScoreShowsLess()
    {
        // With 999 the city is refused; neither refused choice takes any score, and ok_less hides
        // Less again.
        var host = Game.Play(Game.Garage + "tap SelectScene.citySelect", () => PlayerPrefs.SetFloat("Score", 999));
        Assert.True(Game.Shows("Less"));
        host.Run("tap SelectScene.forestSelect\ntap SelectScene.ok_less");
        Assert.False(Game.Shows("Less"));
        Assert.Equal(999, PlayerPrefs.GetFloat("Score"));

        // The desert needs no score: it stores level choice 1 and goes through LoadingAds.
        host.Run("tap SelectScene.desertSelect\nwait 0.02");
        Assert.Equal("LoadingAds", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("SceneSelectUser"));
    }

    [Fact]
    public void CityAndForestsAreBoughtOnce()
    {
        Game.Play(Game.Garage + "tap SelectScene.citySelect\nwait 0.02", () => PlayerPrefs.SetFloat("Score", 3000));
        Assert.Equal(("LoadingAds", 2000f, 1, 2), (Application.loadedLevelName, PlayerPrefs.GetFloat("Score"), PlayerPrefs.GetInt("Level2Status"), PlayerPrefs.GetInt("SceneSelectUser")));

        // Forests asks for 2000 and takes 1000.
        Game.Play(Game.Garage + "tap SelectScene.forestSelect\nwait 0.02", () => PlayerPrefs.SetFloat("Score", 2000));
        Assert.Equal(("LoadingAds", 1000f, 1, 3), (Application.loadedLevelName, PlayerPrefs.GetFloat("Score"), PlayerPrefs.GetInt("Level3Status"), PlayerPrefs.GetInt("SceneSelectUser")));

        // With Level2Status already 1, the city lock is hidden and the city opens without taking
        // any score; the forests are not owned and keep their lock.
        var host = Game.Play(Game.Garage + "wait 0.1", () => PlayerPrefs.SetInt("Level2Status", 1));
        Assert.False(Game.Shows("CityLock"));
        Assert.True(Game.Shows("ForestsLock"));
        host.Run("tap SelectScene.citySelect\nwait 0.02");
        Assert.Equal(("LoadingAds", 0f, 2), (Application.loadedLevelName, PlayerPrefs.GetFloat("Score"), PlayerPrefs.GetInt("SceneSelectUser")));
    }

    [Fact]
    public void LoadingAdsShowsItsInterstitialThenLoadsTheLevel()
    {
        // ads on makes every ad ready, so the interstitial prints "ad AdMob". Level3Status is
        // preset so the forests open without score.
        var host = Game.Play(Game.Garage + "ads on\ntap SelectScene.forestSelect\nwait 1", () => PlayerPrefs.SetInt("Level3Status", 1));
        Assert.Equal("LoadingAds", Application.loadedLevelName);

        host.Run("wait 0.2");
        Assert.Equal(1, Game.Count("ad AdMob"));
        Assert.Equal("Forests", Application.loadedLevelName);
    }
}

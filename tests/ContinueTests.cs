using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ContinueTests
{
    /// <summary>
    /// Race ends on the Desert level, which needs no purchase.
    /// </summary>
    const string Race = Game.Garage + Game.Desert;
    /// <summary>
    /// City loads only once Level2Status is set, so every test using CityCrash passes CityBought as
    /// its setup.
    /// </summary>
    const string CityCrash = Game.Garage + "tap SelectScene.citySelect\nwait 1.3\n" + Game.Crash;

    static void CityBought() => PlayerPrefs.SetInt("Level2Status", 1);

    // After the countdown 3-2-1 the car drives and the score counts again.
    static void RaceRunsAgainAfterTheCountdown(Host host)
    {
        Assert.True(Game.Shows("Count3") && Game.Shows("InGameControlPanel"));
        // gameOverAdd stays set for the whole countdown and must be cleared once it ends.
        Assert.True(RCCUIController.gameOverAdd);
        // Time already runs during the countdown, not only after it.
        Assert.Equal(1, Time.timeScale);
        host.Run("wait 4.1");
        Assert.False(Game.Shows("Count3") || Game.Shows("Count2") || Game.Shows("Count1"));
        Assert.False(RCCUIController.gameOverAdd);
        Assert.True(Game.Object("Car1").GetComponent<RCCCarControllerV2>().enabled);
        int score = Game.NumberOf("ScoreText");
        host.Run("wait 2");
        Assert.True(Game.NumberOf("ScoreText") > score);
    }

    [Fact]
    public void AFinishedRewardedAdContinuesTheRace()
    {
        // Ads must be switched on for a finished ad to continue the race.
        var host = Game.Play(Race + Game.Crash + "ads on\ntap CityGamePause.RwardedVideoButton\nwait 0.04");
        Assert.False(Game.Shows("GameOverAdd") || Game.Shows("GameOverPanel"));
        RaceRunsAgainAfterTheCountdown(host);
    }

    [Fact]
    public void ASkippedOrMissingAdEndsOnTheGameOverPanel()
    {
        // The setup makes the ad report Skipped. The second play leaves ads off, so no ad shows at
        // all. Both must end on GameOverPanel.
        Game.Play(Race + Game.Crash + "ads on\ntap CityGamePause.RwardedVideoButton\nwait 0.04", () => AdNetworks.result = ShowResult.Skipped);
        Assert.True(Game.Shows("GameOverPanel") && !Game.Shows("GameOverAdd") && !Game.Shows("Count3"));

        Game.Play(Race + Game.Crash + "tap CityGamePause.RwardedVideoButton\nwait 0.04");
        Assert.True(Game.Shows("GameOverPanel") && !Game.Shows("GameOverAdd") && !Game.Shows("Count3"));
    }

    [Fact]
    public void WatchingTheAdFromTheGameOverAddPanelContinuesTheRace()
    {
        var host = Game.Play(CityCrash, CityBought);
        Assert.True(Game.Shows("GameOverAdd"));
        host.Run("ads on\ntap WatchAdForUser.ShowAD\nwait 0.04");
        Assert.False(Game.Shows("GameOverAdd"));
        RaceRunsAgainAfterTheCountdown(host);

        // The second crash's total, higher than the first, is the new best.
        float best = PlayerPrefs.GetFloat("Score");
        host.Run(Game.Crash);
        // After one continue, the next crash goes straight to GameOverPanel and does not offer
        // GameOverAdd again.
        Assert.True(Game.Shows("GameOverPanel"));
        // Precision 0 compares whole numbers, because TotalScore is shown as an integer.
        Assert.Equal(Game.NumberOf("TotalScore"), PlayerPrefs.GetFloat("Score"), 0);
        Assert.True(PlayerPrefs.GetFloat("Score") > best);
    }

    [Fact]
    public void TheGameOverAddPanelsTimerRunningOutGoesToLoading()
    {
        // The panel's timer runs out between 1.7 s and 2.1 s after the crash's own 1.5 s wait.
        var host = Game.Play(CityCrash + "wait 1.7", CityBought);
        Assert.Equal("City", Application.loadedLevelName);
        host.Run("wait 0.4");
        Assert.Equal("Loading", Application.loadedLevelName);
    }

    [Fact]
    public void PauseResumeRestartAndMainMenu()
    {
        // The 2.1 s wait lets the music start at two seconds, so the pause has something to stop.
        var host = Game.Play(Race + "wait 2.1\ntap CityGamePause.Pause\nwait 0.04");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Game.Shows("PausePanel") && !Game.Shows("InGameControlPanel"));
        Assert.False(Game.Plays("Music") || Game.Plays("EngineSound"));

        host.Run("tap CityGamePause.Resume\nwait 0.04");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Game.Shows("InGameControlPanel") && !Game.Shows("PausePanel"));
        Assert.True(Game.Plays("Music") && Game.Plays("EngineSound"));

        host.Run("tap CityGamePause.Restart\nwait 0.02");
        // The scene is counted twice: once for the first load and once for the restart.
        Assert.Equal(2, Game.Count("scene Desert"));
        host.Run("tap CityGamePause.MainMenu\nwait 0.02");
        Assert.Equal("Loading", Application.loadedLevelName);
    }

    [Fact]
    public void TheBarriersGameOverScreen()
    {
        // Continue with an ad.
        var host = Game.Play(Race + "hit Barrier\nwait 0.04");
        Assert.Equal(1, Game.Count("sound crash"));
        Assert.Equal(0, Time.timeScale);
        // The barrier's screen is clicked by screen position, so moving its buttons breaks these
        // coordinates.
        host.Run("ads on\nclick 750 650\nwait 0.04");
        Assert.Equal(1, Game.Count("ad Unity Ads"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Game.Object("Barrier").GetComponent<GameOver>().Continue);

        // No, then yes: the level again.
        host = Game.Play(Race + "hit Barrier\nwait 0.04\nclick 1050 650\nwait 0.04");
        Assert.True(Game.Shows("BrakeGlass"));
        // After the first "no", time stays stopped while BrakeGlass shows.
        Assert.Equal(0, Time.timeScale);
        host.Run("click 150 650\nwait 0.04");
        Assert.Equal(2, Game.Count("scene Desert"));

        // No, then no: the loading screen.
        Game.Play(Race + "hit Barrier\nwait 0.04\nclick 1050 650\nwait 0.04\nclick 450 650\nwait 0.04");
        Assert.Equal("Loading", Application.loadedLevelName);
    }
}

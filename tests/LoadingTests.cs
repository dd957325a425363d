/*
 * Checks the first screen: the loading panel gives way to tap-to-play at six seconds, the tap
 * opens the garage, and rate-us writes an open command with the store address.
 */
using UnityEngine;
using Xunit;

public class LoadingTests
{
    [Fact]
    public void TapToPlayShowsAfterSixSecondsAndOpensTheGarage()
    {
        // With ads on, exactly one interstitial is shown by 5.9 s.
        var host = Game.Play("ads on\nwait 5.9");
        Assert.Equal(1, Game.Count("ad AdMob"));
        Assert.True(Game.Shows("LoadingPanel"));
        Assert.False(Game.Shows("TapToPlayPanel"));

        host.Run("wait 0.2");
        Assert.False(Game.Shows("LoadingPanel"));
        Assert.True(Game.Shows("TapToPlayPanel"));

        host.Run("tap Loading.TapToPlayButnClick\nwait 0.02");
        Assert.Equal("CarSelection", Application.loadedLevelName);
    }

    [Fact]
    public void RateUsOpensTheStorePage()
    {
        Game.Play("tap Loading.rateUs");
        Assert.Equal(1, Game.Count("open https://play.google.com/store/apps/details?id=com.mivevik.cars.drive.racer.speed.apps"));
    }
}

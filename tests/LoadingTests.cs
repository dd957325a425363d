using UnityEngine;
using Xunit;

public class LoadingTests
{
    [Fact]
    public void TapToPlayShowsAfterSixSecondsAndOpensTheGarage()
    {
        Game.Play("wait 5.9");
        Assert.True(Game.Shows("LoadingPanel"));
        Assert.False(Game.Shows("TapToPlayPanel"));

        Game.Play("wait 6.1\ntap Loading.TapToPlayButnClick\nwait 0.02");
        Assert.Equal("CarSelection", Application.loadedLevelName);
    }
}

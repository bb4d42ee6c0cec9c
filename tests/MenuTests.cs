using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void LoadingScreenOpensTheMainMenuAfterNineSeconds()
    {
        var play = new Play();
        play.Do("wait 8.95");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Contains("[ad] show small banner Small", play.Output);
        play.Do("wait 0.05");
        Assert.Equal(1, Application.loadedLevel);
    }
}

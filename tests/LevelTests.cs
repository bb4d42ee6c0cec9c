/*
 * Drives whole levels through the Play helper: each test taps a train, a world and a level, then
 * moves the train with waits, throttle changes and jumps to named trigger objects. It checks which
 * objects are active, the saved unlock keys, game_manager.current_level, Time.timeScale and the
 * printed ad and audio lines. Keys passed to Play.Level are the ones the menus demand, e.g. h5 for
 * the second train and g2 for the third village level.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void LevelStartsWithTheChosenTrainAndOnlyTheChosenLevelLive()
    {
        // Train 2 maps to the train2 and cam2 objects; of the five levels only the chosen level's
        // level3 and level_3 objects stay active.
        var play = Play.Level("level_3", 2, "g2", "h5");
        Assert.True(Play.On("train2"));
        Assert.True(Play.On("cam2"));
        Assert.False(Play.On("train1"));
        for (int n = 1; n <= 5; n++)
        {
            Assert.Equal(n == 3, Play.On("level" + n));
            Assert.Equal(n == 3, Play.On("level_" + n));
        }
        Assert.False(Play.On("game_canvas"));
        Assert.True(Play.On("cam_btn"));
        // The game canvas holds back for 9 seconds: 8.95 s leaves it hidden, and the next 0.05 s
        // shows it and hides cam_btn.
        play.Do("wait 8.95");
        Assert.False(Play.On("game_canvas"));
        play.Do("wait 0.05");
        Assert.True(Play.On("game_canvas"));
        Assert.False(Play.On("cam_btn"));
    }

    [Fact]
    public void StopAtTheEndStationWithTheThrottleAtZeroClearsTheLevelOnce()
    {
        var play = Play.Level();
        // Arriving at the end station with the throttle at 1 does not clear the level even after a
        // second; g1 and current_level stay untouched.
        play.Do("wait 9", "slider 1", "goto game_succed", "wait 1");
        Assert.False(Play.On("man"));
        Assert.False(Play.On("suced_panel"));
        Assert.Equal(1, game_manager.current_level);
        Assert.Equal(0, PlayerPrefs.GetInt("g1"));
        // Dropping the throttle to 0 then clears it: the passengers and drop camera show,
        // current_level moves to 2, g1 is saved and each ad line prints once.
        play.Do("slider 0", "wait 2");
        foreach (var seen in new[] { "man", "woman2222", "drop_cam", "suced_panel" }) Assert.True(Play.On(seen));
        Assert.False(Play.On("pause_btn"));
        Assert.Equal(2, game_manager.current_level);
        Assert.Equal(1, PlayerPrefs.GetInt("g1"));
        Assert.Equal(1, Play.Count(play.Output, "[ad] Cleared ad"));
        Assert.Equal(1, Play.Count(play.Output, "[ad] show large banner large"));
    }

    [Theory]
    [InlineData("leve2_1", "g5", "h1")]
    [InlineData("leve3_1", "h5", "i1")]
    [InlineData("leve4_1", "i5", "j1")]
    [InlineData("leve5_1", "j5", "k1")]
    public void ClearedKeyGoesToTheWorldOfTheLoadedScene(string level, string unlock, string key)
    {
        // Worlds after the village use the keys h, i, j and k, so clearing level 1 of world 2
        // saves h1, not g1; each world is opened by the previous world's level-5 key.
        Play.Level(level, 1, unlock).Do("goto game_succed");
        Assert.True(Play.On("suced_panel"));
        Assert.Equal(2, game_manager.current_level);
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Equal(0, PlayerPrefs.GetInt("g1"));
    }

    [Theory]
    [InlineData("game_failed", true, "failed_panel")]
    [InlineData("gate", true, "failed_panel")]
    [InlineData("triger|crossing|wait 5", false, "explosion")]
    [InlineData("intermediate_fail", false, "failed_panel")]
    [InlineData("intermediate1_fail", false, "failed_panel")]
    [InlineData("inter2_fail", false, "failed_panel")]
    [InlineData("inter3_fail", false, "failed_panel")]
    public void FailStopsTheTrainAndOpensTheFailedPanel(string places, bool stopsTime, string seen)
    {
        var play = Play.Level();
        play.Do("wait 9", "slider 1");
        // Steps joined by | run in order; wait steps pass through unchanged and the rest become
        // jumps, so the crossing case waits 5 s for the explosion.
        foreach (var place in places.Split('|')) play.Do(place.StartsWith("wait") ? place : "goto " + place);
        play.Do("wait 1");
        Assert.Equal(0, Play.Throttle);
        Assert.True(Play.On("failed_panel"));
        Assert.True(Play.On(seen));
        Assert.False(Play.On("pause_btn"));
        // Only the end-of-line fail and the gate collision freeze time; the crossing and the four
        // station overruns leave timeScale at 1.
        Assert.Equal(stopsTime ? 0 : 1, Time.timeScale);
        Assert.Equal(1, Play.Count(play.Output, "[ad] Failed ad"));
    }

    [Fact]
    public void AdsRunOncePerLoad()
    {
        var play = Play.Level();
        // Replay reloads the level, so the second failure prints a second Failed ad: two in all,
        // one per load.
        play.Do("goto game_failed", "wait 1", "click replay", "goto game_failed", "wait 1");
        Assert.Equal(2, Play.Count(play.Output, "[ad] Failed ad"));
    }

    [Fact]
    public void PauseStopsTimeAndResumeUndoesIt()
    {
        var play = Play.Level();
        play.Do("wait 9");
        string said = play.Do("click pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Play.On("paused_panel"));
        foreach (var hidden in new[] { "pause_btn", "slider_btn", "horn_btn", "cam1" }) Assert.False(Play.On(hidden));
        Assert.Contains("[ad] show large banner large", said);
        Assert.Contains("[ad] Paused ad", said);
        Assert.Contains("[ad] hide banner large", play.Do("click resume"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Play.On("paused_panel"));
        foreach (var shown in new[] { "pause_btn", "slider_btn", "horn_btn", "cam1" }) Assert.True(Play.On(shown));
        // Restarting from the pause panel loads build index 5 and sets timeScale back to 1, and
        // the canvas is hidden again until its 9 s delay passes.
        Assert.Contains("== scene 5 village_terrain", play.Do("click pause", "click pause_restart"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Play.On("game_canvas"));
        play.Do("wait 9", "click pause", "click pause_home");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void ResultPanelsReplayRestartAndLeave()
    {
        var play = Play.Level();
        play.Do("goto game_failed", "click replay");
        Assert.Equal(1, game_manager.current_level);
        Assert.True(Play.On("level1"));
        Assert.False(Play.On("failed_panel"));
        // After a clear current_level is 2, so restart loads level2 rather than the level just
        // played; replay after a fail kept level 1.
        play.Do("goto game_succed", "click restart");
        Assert.Equal("village_terrain", Application.loadedLevelName);
        Assert.True(Play.On("level2"));
        play.Do("goto game_succed", "click next");
        Assert.True(Play.On("v_scene"));
        play.Do("click level_1", "goto game_failed", "click level");
        Assert.Equal("selection_level", Application.loadedLevelName);
        Assert.True(Play.On("v_scene"));
        play.Do("click level_1", "goto game_succed", "click home");
        Assert.Equal(0, Application.loadedLevel);
        // Restarting after clearing level 5 loads level5 again.
        Play.Level("level_5", 1, "g4").Do("goto game_succed", "click restart");
        Assert.True(Play.On("level5"));
    }

    [Fact]
    public void HornPlaysTheWhistle()
    {
        var play = Play.Level();
        play.Do("wait 9");
        Assert.Contains("[audio] game_manager plays Train Whistle-SoundBible.com-458982136", play.Do("click horn"));
    }

    [Fact]
    public void CameraSwitchMakesTheNextCameraTheOnlyOneAndWraps()
    {
        var play = Play.Level();
        play.Do("wait 9");
        var cameras = new[] { "front_cam", "side_cam", "top_cam" };
        for (int tap = 1; tap <= 3; tap++)
        {
            play.Do("click camerachange");
            // Taps cycle front, side and top: tap 1 shows side_cam, tap 2 top_cam, tap 3 wraps to
            // front_cam (3 % 3 = 0), with the other two off each time.
            for (int c = 0; c < 3; c++) Assert.Equal(c == tap % 3, Play.On(cameras[c]));
        }
    }
}

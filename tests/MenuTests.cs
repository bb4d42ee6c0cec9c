/*
 * Walks the menu scenes by build index: 0 is the loading screen, 1 the main menu, 2 the train
 * choice, 3 the world choice and 4 the level choice. Play boots straight into one of them, and
 * PlayerPrefs keys decide which trains, worlds and levels open. After a key is set, a short wait
 * comes before the same tap is repeated.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void LoadingScreenOpensTheMainMenuAfterNineSeconds()
    {
        var play = new Play();
        // At 8.95 s the loading screen is still up with its small banner; the last 0.05 s reaches
        // 9 s and loads index 1.
        play.Do("wait 8.95");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Contains("[ad] show small banner Small", play.Output);
        play.Do("wait 0.05");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MainMenuOpensTheStoreSwapsToExitOnBackAndQuitsOnYes()
    {
        var play = new Play(1);
        Assert.True(Play.On("player_music"));
        Assert.Contains("[open] https://play.google.com/store/apps/developer?id=", play.Do("click more"));
        Assert.Contains("[open] https://play.google.com/store/apps/details?id=", play.Do("click rate"));
        // Escape swaps the menu buttons for the exit buttons; no swaps them back and yes sets
        // Application.quit.
        play.Do("key escape");
        Assert.False(Play.On("main_btn"));
        Assert.True(Play.On("exit_btn"));
        play.Do("click no");
        Assert.True(Play.On("main_btn"));
        Assert.False(Play.On("exit_btn"));
        play.Do("key escape", "click yes");
        Assert.True(Application.quit);
        new Play(1).Do("click play");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void MuteKeepsTheMusicOff(int scene)
    {
        // With mute set, the music object stays inactive in each of the three menu scenes.
        new Play(scene, "mute");
        Assert.False(Play.On("player_music"));
    }

    [Fact]
    public void SecondTrainStaysLockedUntilIslandLevelFiveIsCleared()
    {
        var play = new Play(2);
        // Without h5 the tap does nothing and index 2 stays loaded.
        play.Do("click train_2");
        Assert.Equal(2, Application.loadedLevel);
        PlayerPrefs.SetInt("h5", 1);
        // The short wait lets the scene react to the new key, hiding the lock and its text before
        // the tap is retried.
        play.Do("wait 0.05");
        Assert.False(Play.On("train2_lock"));
        Assert.False(Play.On("text_show"));
        play.Do("click train_2");
        // train_2 stores 1 and train_1 stores 0, both going on to index 3; back from 3 returns to
        // 2, and back again to 1.
        Assert.Equal(1, train_selection.train);
        Assert.Equal(3, Application.loadedLevel);
        play.Do("click back", "click back");
        Assert.Equal(1, Application.loadedLevel);
        new Play(2).Do("click train_1");
        Assert.Equal(0, train_selection.train);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Theory]
    [InlineData("iseland_selection", "g5", "i_scene")]
    [InlineData("desert_selection", "h5", "d_scene")]
    [InlineData("city_selection", "i5", "c_scene")]
    [InlineData("snow_scelection", "j5", "s_scene")]
    public void WorldStaysLockedUntilTheWorldBeforeHasLevelFiveCleared(string world, string key, string panel)
    {
        var play = new Play(3);
        // Each world needs the level-5 key of the world before it: g5 opens the island, h5 the
        // desert, i5 the city and j5 the snow world.
        play.Do("click " + world);
        Assert.Equal(3, Application.loadedLevel);
        PlayerPrefs.SetInt(key, 1);
        play.Do("wait 0.05", "click " + world);
        Assert.Equal("selection_level", Application.loadedLevelName);
        Assert.True(Play.On(panel));
    }

    [Fact]
    public void LevelChoiceShowsTheChosenWorldAndLoadsItsScene()
    {
        var play = new Play(3);
        play.Do("click village_seclection");
        Assert.Equal(4, Application.loadedLevel);
        // The village choice sets the static flag and shows only v_scene of the five level panels.
        Assert.True(Scene_selection.vilag_scene);
        Assert.True(Play.On("v_scene"));
        foreach (var other in new[] { "i_scene", "d_scene", "c_scene", "s_scene" }) Assert.False(Play.On(other));
        play.Do("click level_1");
        Assert.Equal("village_terrain", Application.loadedLevelName);
        Assert.Equal(1, game_manager.current_level);
        new Play(3).Do("click village_seclection", "click back");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Theory]
    [InlineData("village_seclection", "level_2", "g1")]
    [InlineData("iseland_selection", "leve2_3", "h2")]
    [InlineData("desert_selection", "leve3_4", "i3")]
    [InlineData("city_selection", "leve4_5", "j4")]
    [InlineData("snow_scelection", "leve5_2", "k1")]
    public void LevelStaysLockedUntilTheLevelBeforeIsCleared(string world, string level, string key)
    {
        // All world keys are set, so only level keys lock; level n of a world needs level n-1 of
        // it, e.g. leve2_3 needs h2 and level_2 needs g1.
        var play = new Play(3, "g5", "h5", "i5", "j5");
        play.Do("click " + world, "click " + level);
        Assert.Equal(4, Application.loadedLevel);
        PlayerPrefs.SetInt(key, 1);
        play.Do("wait 0.05", "click " + level);
        // The level's last digit is the expected level number, e.g. '2' - '0' = 2 for leve5_2; the
        // index leaves 4 once a level loads.
        Assert.Equal(level[level.Length - 1] - '0', game_manager.current_level);
        Assert.NotEqual(4, Application.loadedLevel);
    }

    [Fact]
    public void WorldChoiceClearsTheWorldFlagsOnEntry()
    {
        var play = Play.Level("level_1", 1, "g5");
        // Coming back through next and back after the village was chosen, then choosing the
        // island, shows only i_scene, so the village flag does not carry over.
        play.Do("goto game_succed", "click next", "click back", "click iseland_selection");
        Assert.True(Play.On("i_scene"));
        Assert.False(Play.On("v_scene"));
    }
}

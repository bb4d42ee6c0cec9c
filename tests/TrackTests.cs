/*
 * Checks what happens along a level's track: stops at the four intermediate stations, the walking
 * passengers, the level crossings with their gates and passing trains, and the triggers that spawn
 * scenery or latch an animal flag. Tests jump the train to named trigger objects with goto, then
 * read positions, Animator bools and material names straight off the scene objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class TrackTests
{
    [Theory]
    [InlineData("intermediate_station", "intermediate_fail", "station_cam", "inter_man1", 5)]
    [InlineData("intermediate1_section", "intermediate1_fail", "station1_cam", "woman1", 5)]
    [InlineData("inter2_section", "inter2_fail", "station2_cam", "woman2", 4)]
    [InlineData("inter3_section", "inter3_fail", "station3_cam", "man22", 4)]
    public void StopAtAStationServesItAndGivesTheThrottleBack(string station, string overrun, string cam, string passenger, float seconds)
    {
        var play = Play.Level();
        // Reaching the station at throttle 1 does not serve it; the station camera stays off and
        // the throttle stays shown until it is set to 0.
        play.Do("wait 9", "slider 1", "goto " + station, "wait 1");
        Assert.False(Play.On(cam));
        Assert.True(Play.On("slider_btn"));
        play.Do("slider 0");
        Assert.True(Play.On(cam));
        Assert.True(Play.On(passenger));
        Assert.False(Play.On("slider_btn"));
        // The throttle stays hidden for the station's whole stop, 5 s at the first two stations
        // and 4 s at the last two; 0.1 s short of that it is still gone.
        play.Do("wait " + (seconds - 0.1f));
        Assert.False(Play.On("slider_btn"));
        // Once the station is served, passing its overrun trigger at full throttle no longer
        // fails, and the throttle stays at 1.
        play.Do("wait 0.1", "slider 1", "goto " + overrun, "wait 1");
        Assert.False(Play.On("failed_panel"));
        Assert.Equal(1, Play.Throttle);
    }

    [Fact]
    public void WalkersFollowTheirWaypointsOnceTheStationIsServedAndThenGo()
    {
        var play = Play.Level();
        var walker = GameObject.Find("inter_man1").transform;
        play.Do("wait 1");
        // Walkers wait at x = 4 until the station is served, then move; 9 s later both are gone.
        Assert.Equal(4, walker.position.x);
        play.Do("goto intermediate_station", "wait 1");
        Assert.True(walker.position.x > 4);
        play.Do("wait 9");
        Assert.False(Play.On("inter_man1"));
        Assert.False(Play.On("inter_man2"));
    }

    [Fact]
    public void PauseHoldsTheStationTimer()
    {
        var play = Play.Level();
        // 2 s before the pause plus 2.9 s after it makes 4.9 s of the 5 s stop, so the camera is
        // still on; the 10 s paused do not count, and the next 0.1 s ends the stop.
        play.Do("wait 9", "goto intermediate_station", "wait 2", "click pause", "wait 10", "click resume", "wait 2.9");
        Assert.True(Play.On("station_cam"));
        play.Do("wait 0.1");
        Assert.False(Play.On("station_cam"));
    }

    [Fact]
    public void CrossingClosesTheGateRunsItsTrainAndOpensAtItsEnd()
    {
        var play = Play.Level();
        Assert.False(Play.On("alram_two"));
        var gate = GameObject.Find("gate");
        var train = GameObject.Find("movetrain").transform;
        // Entering the first crossing plays the whistle from the gate exactly once, switches the
        // gate's material and its in bool, and moves movetrain past x = -20.
        Assert.Equal(1, Play.Count(play.Do("goto triger", "wait 1"), "[audio] gate plays Train Whistle-SoundBible.com-458982136"));
        Assert.Equal("gate_active", gate.GetComponent<Renderer>().sharedMaterial.name);
        Assert.True(gate.GetComponent<Animator>().GetBool("in"));
        Assert.True(train.position.x > -20);
        // After 8 s the crossing train is gone; the gate opens only when triger_point is reached,
        // which also clears in.
        play.Do("wait 8");
        Assert.False(Play.On("movetrain"));
        play.Do("goto triger_point");
        Assert.Equal("gate_idle", gate.GetComponent<Renderer>().sharedMaterial.name);
        Assert.True(gate.GetComponent<Animator>().GetBool("out"));
        Assert.False(gate.GetComponent<Animator>().GetBool("in"));
    }

    [Theory]
    [InlineData("level_3", "g2", "alram_two", "gate2", "movetrain2", "point2")]
    [InlineData("level_5", "g4", "triger3", "gate3", "movetrain3", "point3")]
    public void LaterLevelsAddTheirOwnCrossing(string level, string key, string start, string gateName, string trainName, string end)
    {
        // Level 3 and level 5 each add a second crossing with its own start trigger, gate, train
        // and end point; alram_two does not exist in level 1.
        var play = Play.Level(level, 1, key);
        var gate = GameObject.Find(gateName).GetComponent<Animator>();
        var train = GameObject.Find(trainName).transform;
        play.Do("goto " + start, "wait 1");
        Assert.True(gate.GetBool("in"));
        Assert.True(train.position.x > -20);
        play.Do("goto " + end);
        Assert.True(gate.GetBool("out"));
        Assert.Equal("gate_idle", gate.GetComponent<Renderer>().sharedMaterial.name);
    }

    [Fact]
    public void SceneryIsSpawnedOnceByItsTriggerAndOnEachEntryByAct1()
    {
        var play = Play.Level();
        var cow = new GameObject("cow");
        cow.AddComponent<Rigidbody>();
        cow.AddComponent<Collider>();
        // A body that is not the player, placed on the spawner, spawns nothing.
        cow.transform.position = GameObject.Find("EnviornmentInstantiate").transform.position;
        play.Do("wait 0.1");
        Assert.Empty(Clones());
        cow.SetActive(false);
        // With the cow switched off, entering the spawner twice gives a single clone, at z =
        // -399.68.
        play.Do("goto EnviornmentInstantiate", "goto start", "goto EnviornmentInstantiate");
        Assert.Equal(-399.68f, Assert.Single(Clones()).position.z);
        // act1 spawns on every entry, so two entries add two clones to make 3.
        play.Do("goto act1", "goto start", "goto act1");
        Assert.Equal(3, Clones().Length);
    }

    static Transform[] Clones()
    {
        // Copies made by Instantiate carry the (Clone) suffix after the source name.
        return Object.FindObjectsOfType<Transform>().Where(t => t.gameObject.name == "scenery(Clone)").ToArray();
    }

    [Fact]
    public void AnimalTriggerLatchesOnceThePlayerIsInside()
    {
        var play = Play.Level();
        var animal = GameObject.Find("animal_triger").GetComponent<animal_triger>();
        play.Do("goto act1");
        Assert.False(animal.IsTrue);
        // act1 does not set the flag; entering animal_triger does, and leaving for start keeps it
        // set.
        play.Do("goto animal_triger", "goto start");
        Assert.True(animal.IsTrue);
    }
}

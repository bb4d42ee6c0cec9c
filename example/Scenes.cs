// The host's scenes: each builder creates, in its plainest form, the objects that the scripts look
// up by name and those wired into their public fields, as the scene files would in Unity. The
// track runs along z; a place's trigger box sits on it at x 0, the gates beside it at x 6.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Application.Load while loading is set, so AddComponent and
/// SetActive(true) call no Awake here; Awake runs after the builder returns, over the objects in
/// the order they are created below.
/// </summary>
public static class Scenes
{
    /// <summary>The build list, in the order the scripts count on.</summary>
    public static readonly (string, Action)[] Build =
    {
        ("loading_scene", Loading), ("main_scene", Menu), ("train_selection", Trains), ("Scene_selection", Worlds),
        ("selection_level", Levels), ("village_terrain", () => Level(0)), ("iseland_scene", () => Level(1)),
        ("Desert_scene", () => Level(2)), ("city_scene", () => Level(3)), ("snow_scene", () => Level(4)),
    };

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        // The GameObject constructor adds the object to the loaded scene, so every object made
        // here belongs to the scene being built.
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        // An object built inactive stays unawakened, and so do its children; their Awake waits for
        // a SetActive(true) on it, which wakes everything under it.
        g.SetActive(active);
        return g;
    }

    static GameObject Place(string name, float x, float z, GameObject parent = null)
    {
        var g = Obj(name, parent);
        g.transform.position = new Vector3(x, 0, z);
        return g;
    }

    /// <summary>
    /// The physics step reports a pair only if one side is a trigger and one has a Rigidbody; zones
    /// have no Rigidbody, so two plain zones never trigger each other, only trains and crossing
    /// trains do.
    /// </summary>
    static GameObject Zone(string name, GameObject parent, float z, float x = 0, float size = 4)
    {
        var g = Obj(name, parent);
        g.transform.position = new Vector3(x, 0, z);
        var box = g.AddComponent<Collider>();
        box.size = new Vector3(size, 4, size);
        box.isTrigger = true;
        return g;
    }

    static GameObject Cam(string name, GameObject parent = null, bool active = false)
    {
        var g = Obj(name, parent, active);
        g.AddComponent<Camera>();
        return g;
    }

    /// <summary>
    /// The button's name doubles as its method unless one is given; Host.Click takes the first
    /// active Tap with that method, so a panel's buttons count only while the panel is active.
    /// </summary>
    static GameObject Button(string name, GameObject parent, MonoBehaviour target, string method = null, GameObject cover = null)
    {
        var tap = Obj(name, parent).AddComponent<Tap>();
        tap.target = target;
        tap.method = method ?? name;
        tap.cover = cover;
        return tap.gameObject;
    }

    static void Loading()
    {
        Obj("loading").AddComponent<loading_game>();
    }

    static void Menu()
    {
        var menu = Obj("main_menu").AddComponent<main_scene>();
        menu.player_music = Obj("player_music");
        menu.main_btn = Obj("main_btn");
        // exit_btn starts inactive, so yes and no under it are off screen until a script activates
        // it.
        menu.exit_btn = Obj("exit_btn", null, false);
        Button("play", menu.main_btn, menu);
        Button("more", menu.main_btn, menu);
        Button("rate", menu.main_btn, menu);
        Button("yes", menu.exit_btn, menu);
        Button("no", menu.exit_btn, menu);
    }

    static void Trains()
    {
        var choice = Obj("train_menu").AddComponent<train_selection>();
        choice.player_music = Obj("player_music");
        choice.text_show = Obj("text_show");
        Button("train_1", null, choice);
        // The lock is a separate top-level object, not the button's parent; a tap on train_2 does
        // nothing while train2_lock is active in hierarchy.
        Button("train_2", null, choice, null, Obj("train2_lock"));
        Button("back", null, choice);
    }

    static void Worlds()
    {
        var choice = Obj("world_menu").AddComponent<Scene_selection>();
        choice.player_music = Obj("player_music");
        Button("village_seclection", null, choice);
        Button("iseland_selection", null, choice, null, Obj("iseland_lock"));
        Button("desert_selection", null, choice, null, Obj("desert_lock"));
        Button("city_selection", null, choice, null, Obj("city_lock"));
        Button("snow_scelection", null, choice, null, Obj("snow_lock"));
        Button("back", null, choice);
    }

    /// <summary>A panel a world, each with its five level buttons; levels 2 to 5 sit under a loc_* lock.</summary>
    static void Levels()
    {
        var choice = Obj("level_menu").AddComponent<level_selection>();
        choice.player_music = Obj("player_music");
        choice.loading_pan = Obj("loading_pan", null, false);
        // All five world panels start inactive, so no level button is on screen until a script
        // activates a panel.
        var panels = new[] { "v_scene", "i_scene", "d_scene", "c_scene", "s_scene" }.Select(n => Obj(n, null, false)).ToArray();
        choice.v_scene = panels[0];
        choice.i_scene = panels[1];
        choice.d_scene = panels[2];
        choice.c_scene = panels[3];
        choice.s_scene = panels[4];
        for (int w = 1; w <= 5; w++)
            for (int n = 1; n <= 5; n++)
            {
                // Traced: w 2 gives n 1 no lock, n 2 loc_2, n 3 loc_21, n 4 loc_22, n 5 loc_23;
                // the lock is a child of the panel, so it shows and hides with it.
                var cover = n == 1 ? null : Obj("loc_" + w + (n > 2 ? (n - 2).ToString() : ""), panels[w - 1]);
                // World 1 uses level_1 to level_5; world 3 uses leve3_1 to leve3_5.
                Button(w == 1 ? "level_" + n : "leve" + w + "_" + n, panels[w - 1], choice, null, cover);
            }
        Button("back", null, choice);
    }

    static GameObject Train(string name, string camName, out GameObject cam)
    {
        // Both trains start inactive, so Host.Goto, which looks for an active Rigidbody tagged
        // Player, finds no train until a script activates one.
        var train = Obj(name, null, false);
        train.tag = "Player";
        train.AddComponent<Rigidbody>();
        // The train's box is not a trigger; it reports contacts only with the trigger zones it
        // overlaps.
        train.AddComponent<Collider>().size = new Vector3(2, 2, 4);
        cam = Cam(camName, train);
        return train;
    }

    /// <summary>A game scene; world picks the scenery spawn point.</summary>
    static void Level(int world)
    {
        var gm = Obj("game_manager").AddComponent<game_manager>();
        gm.ad = gm.gameObject.AddComponent<AudioSource>();
        // The out argument writes each train's camera, a child of the train, straight into gm.cam1
        // and gm.cam2.
        gm.player1 = Train("train1", "cam1", out gm.cam1);
        gm.player2 = Train("train2", "cam2", out gm.cam2);
        gm.game_canvas = Obj("game_canvas");
        var changer = gm.game_canvas.AddComponent<camerachanger>();
        changer.cameras = new[] { "front_cam", "side_cam", "top_cam" }.Select(n => Cam(n, null, true).GetComponent<Camera>()).ToArray();
        gm.pause_btn = Button("pause_btn", gm.game_canvas, gm, "pause");
        gm.slider_btn = Obj("slider_btn", gm.game_canvas);
        // The only Slider built in a level, so Host.Throttle's first active Slider is this one; it
        // is also handed to every zone script and crossing below.
        var slide = gm.slider_btn.AddComponent<Slider>();
        gm.horn_btn = Button("horn_btn", gm.game_canvas, gm, "horn");
        gm.camer = Button("camer", gm.game_canvas, changer, "camerachange");
        gm.cam_btn = Obj("cam_btn");
        // level and home sit on two panels; Click picks whichever copy is active first in scene
        // order.
        gm.suced_panel = Panel("suced_panel", gm, "restart", "next", "level", "home");
        gm.failed_panel = Panel("failed_panel", gm, "replay", "level", "home");
        gm.paused_panel = Panel("paused_panel", gm, "resume", "pause_restart", "pause_home");
        // These five objects are separate from the crossing roots level1 to level5 built below,
        // which are created active.
        gm.level_1 = Obj("level_1", null, false);
        gm.level_2 = Obj("level_2", null, false);
        gm.level_3 = Obj("level_3", null, false);
        gm.level_4 = Obj("level_4", null, false);
        gm.level_5 = Obj("level_5", null, false);
        gm.player_music = Obj("player_music");

        Place("start", 0, 0);
        // scenery is active itself but inactive in hierarchy under prefabs; an Instantiate copy
        // keeps activeSelf true and has no parent, so a clone is active.
        var scenery = Obj("scenery", Obj("prefabs", null, false));
        // The opening zones sit 40 apart along z: 40, 80 and 120.
        var spawner = Zone("EnviornmentInstantiate", null, 40).AddComponent<EnviornmentInstantiate>();
        spawner.enviornmentGenerator = scenery;
        spawner.whichSceneGenerator = world;
        Zone("act1", null, 80).AddComponent<act1>().enviornmentGenerator = scenery;
        Zone("animal_triger", null, 120).AddComponent<animal_triger>();
        for (int n = 1; n <= 5; n++)
        {
            var root = Obj("level" + n);
            // Each call lays out start, gate and end at z, z + 40 and z + 80, so the first
            // crossing spans 160 to 240, the second 360 to 440, the third 560 to 640.
            Crossing<triger, triger_point, movetrain>(root, "", 160, slide);
            // Only levels 3 and 5 get a second crossing, only level 5 a third; every root builds
            // its own copies, so GameObject.Find by name returns level1's copy first.
            if (n == 3 || n == 5) Crossing<alram_two, point2, movetrain2>(root, "2", 360, slide);
            if (n == 5) Crossing<triger3, point3, movetrain3>(root, "3", 560, slide);
        }

        var main = Zone("intermediate_station", null, 280).AddComponent<intermediate_station>();
        // Slide takes the Slider component and SLide the object that holds it; both refer to the
        // same throttle.
        main.Slide = slide;
        main.SLide = gm.slider_btn;
        main.cam = Cam("station_cam");
        main.C2 = Obj("C2");
        // Both walkers share this one two-point path, at x 8 beside the track.
        var path = new[] { Place("platform_1", 8, 280).transform, Place("platform_2", 8, 290).transform };
        for (int n = 1; n <= 2; n++)
        {
            // n 1 starts at z 280 and n 2 at z 284; the Rigidbody lets the physics step move them,
            // but without a Collider they join no trigger pair.
            var walker = Place("inter_man" + n, 4, 276 + 4 * n);
            walker.AddComponent<Rigidbody>();
            var man = walker.AddComponent<inter_man>();
            man.Waypoints = path;
            man.Speed = 2;
        }
        // Each fail zone sits 40 past its station: 280 and 320, 480 and 520, 680 and 720, 760 and
        // 800, 840 and 880.
        Zone("intermediate_fail", null, 320).AddComponent<intermediate_fail>().Slide = slide;

        var first = Zone("intermediate1_section", null, 480).AddComponent<intermediate1_section>();
        first.Slide = slide;
        first.SLide = gm.slider_btn;
        first.cam = Cam("station1_cam");
        first.c1 = Obj("c1");
        // Not wired to any field; built so lookups by name find them.
        Obj("man1");
        Obj("woman1");
        Zone("intermediate1_fail", null, 520).AddComponent<intermediate1_fail>().Slide = slide;

        var second = Zone("inter2_section", null, 680).AddComponent<inter2_section>();
        second.Slide = slide;
        second.SLide = gm.slider_btn;
        second.cam = Cam("station2_cam");
        second.C3 = Obj("C3");
        Obj("woman2");
        Zone("inter2_fail", null, 720).AddComponent<inter2_fail>().Slide = slide;

        var third = Zone("inter3_section", null, 760).AddComponent<inter3_section>();
        third.Slide = slide;
        third.SLide = gm.slider_btn;
        third.CAM = Cam("station3_cam");
        third.C4 = Obj("C4");
        Obj("man22");
        Zone("inter3_fail", null, 800).AddComponent<inter3_fail>().Slide = slide;

        var end = Zone("game_succed", null, 840).AddComponent<game_succed>();
        end.Slide = slide;
        end.SLide = gm.slider_btn;
        end.cam = Cam("drop_cam");
        end.C1 = Obj("C1");
        Obj("man");
        Obj("woman2222");
        Zone("game_failed", null, 880).AddComponent<game_failed>().Slide = slide;
    }

    static GameObject Panel(string name, game_manager gm, params string[] buttons)
    {
        var panel = Obj(name, null, false);
        // Every panel button targets the game manager, with its name as the method.
        foreach (var b in buttons) Button(b, panel, gm);
        return panel;
    }

    /// <summary>A level crossing: its start, its gate beside the track, its end, and the crossing train that runs across the track at the gate.</summary>
    static void Crossing<TStart, TEnd, TTrain>(GameObject root, string suffix, float z, Slider slide)
        where TStart : MonoBehaviour, new() where TEnd : MonoBehaviour, new() where TTrain : MonoBehaviour, new()
    {
        // The start and end zones are named after their script types, so Goto can target them by
        // those names.
        Zone(typeof(TStart).Name, root, z).AddComponent<TStart>();
        // The gate stands beside the track at x 6, 40 past the start, with a box of 2.
        var gate = Zone("gate" + suffix, root, z + 40, 6, 2);
        gate.AddComponent<Animator>();
        gate.AddComponent<Renderer>();
        var door = gate.AddComponent<door_open>();
        door.mat = new[] { new Material("gate_idle"), new Material("gate_active") };
        door.ad = gate.AddComponent<AudioSource>();
        door.Slide = slide;
        Zone(typeof(TEnd).Name, root, z + 80).AddComponent<TEnd>();
        // The crossing train starts at x -20 level with the gate; its Rigidbody lets it trigger
        // with zones it overlaps.
        var train = Zone(typeof(TTrain).Name, root, z + 40, -20, 2);
        train.AddComponent<Rigidbody>();
        var runner = train.AddComponent<TTrain>();
        // Its path runs from the track at x 0 to x 20, across the track at the gate.
        var crossing = Place("crossing" + suffix, 0, z + 40, root);
        var beyond = Place("crossing_end" + suffix, 20, z + 40, root);
        // The generic constraint gives no access to these fields, so they are set by reflection;
        // each train type must declare public fields named Waypoints, Slide and explosion, or
        // GetField returns null and SetValue throws.
        typeof(TTrain).GetField("Waypoints").SetValue(runner, new[] { crossing.transform, beyond.transform });
        typeof(TTrain).GetField("Slide").SetValue(runner, slide);
        typeof(TTrain).GetField("explosion").SetValue(runner, Obj("explosion" + suffix, root, false));
    }
}

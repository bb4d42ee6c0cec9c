/*
 * Runs one level of a train scene and reacts to how it ends. Awake turns on the player and camera
 * chosen by train_selection.train and hides five level roots. Start clamps current_level, saves it
 * as the "level" pref and turns on only that level's objects, and close_control shows the game
 * canvas after nine seconds. Update checks the static flags game_succed.game_cleared and
 * game_failed.level_failed every frame to open the result panels, call ADManager once and, after a
 * win, record a pref for that scene and level. Each handler that loads a scene first sets
 * Time.timeScale back to 1, because pause leaves it at 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class game_manager : MonoBehaviour
{
    
    /// <summary>
    /// Static, so it keeps its value across scene loads for the whole run; it starts at 5, rises by
    /// one on a clear in Update and is clamped back to 5 in Start.
    /// </summary>
    public static int current_level = 5;

    public GameObject game_canvas;
	/// <summary>
	/// Static flag that Start sets false and close_control sets true once nine seconds of game time
	/// have passed.
	/// </summary>
	public static bool active_camera;

	public GameObject cam_btn;
	
	public GameObject suced_panel;
	public GameObject failed_panel;
	public GameObject paused_panel;

    public GameObject level_1;
    public GameObject level_2;
    public GameObject level_3;
    public GameObject level_4;
    public GameObject level_5;

    private GameObject level1_root;
    private GameObject level2_root;
    private GameObject level3_root;
    private GameObject level4_root;
    private GameObject level5_root;

    public GameObject pause_btn;
	public GameObject slider_btn;
	
	public AudioSource ad;
	private AudioClip clip_one;
	/// <summary>
	/// Instance field, so it is back at 0 on every scene load; the first clear raises it to 1 and
	/// nothing raises it further.
	/// </summary>
	private int count_level;

	public GameObject horn_btn;


	public GameObject camer;

	public bool vilage_gamesuced;
	public bool iseland_gamesuced;
	public bool desert_gamesuced;
	public bool city_gamesuced;
	public bool snow_gamesuced;


	 public GameObject player1;
	 public GameObject player2;
	
	 public GameObject cam1;
	 public GameObject cam2;

    public GameObject player_music;

    /// <summary>
    /// Zero on each load; the first win or fail frame makes one ADManager result call and shows one
    /// large banner, then sets this to 1 so neither repeats while the flags stay set.
    /// </summary>
    private int ad_counter;
    void Awake()
	{
	    
	   

        // train_selection.train picks which player and camera pair is live; any value other than 0
        // or 1 leaves both inactive.
        if (train_selection.train == 0) {
			player1.SetActive(true);
			cam1.SetActive(true);
		}

		if (train_selection.train == 1) {
			player2.SetActive(true);
			cam2.SetActive(true);
		}

        // GameObject.Find only returns active objects, so the roots are looked up and cached here
        // before they are switched off; after that only these fields can reach them. If a root is
        // already inactive in the scene, Find returns null and the SetActive call below throws.
        level1_root = GameObject.Find("level1");
        level2_root = GameObject.Find("level2");
        level3_root = GameObject.Find("level3");
        level4_root = GameObject.Find("level4");
        level5_root = GameObject.Find("level5");

        // All five start hidden so that Start turns on exactly one.
        level1_root.gameObject.SetActive(false);
        level2_root.gameObject.SetActive(false);
        level3_root.gameObject.SetActive(false);
        level4_root.gameObject.SetActive(false);
        level5_root.gameObject.SetActive(false);
       
	

	}


    void Start()
    {

        ADManager.HideNativeBanner("large");
        ADManager.HideNativeBanner("Small");
        ADManager.ShowNativeBanner_Small2(280, 80, 3, "Small2");

        // Both flags are static and keep their values across a reload, so a win or loss from the
        // previous attempt would otherwise reopen its panel on the first Update.
        game_failed.level_failed = false;
		game_succed.game_cleared = false;
		
		// timeScale is global and survives scene loads; if it were left at 0 from a pause, the
		// WaitForSeconds in close_control would never finish.
		Time.timeScale = 1;
		
		active_camera = false;
		cam_btn.SetActive (true);
		// The game canvas stays hidden and the camera button stays shown until this coroutine
		// finishes its nine-second wait.
		StartCoroutine (close_control());
		
		// Resources.Load looks for the path under a Resources folder, and the as-cast leaves
		// clip_one null if nothing is found; horn plays whatever ends up here.
		clip_one = Resources.Load ("Sounds/Train Whistle-SoundBible.com-458982136", typeof(AudioClip)) as AudioClip;
		
		game_canvas.SetActive (false);
        // A restart after clearing level 5 finds current_level at 6; there is no level 6, so level 5
        // plays again.
        if (current_level > 5)
        {
            current_level = 5;
        }
        // Writes current_level first and reads it straight back, so the stored level always equals
        // current_level here; for example, with current_level at 5 only the level5 objects are
        // enabled.
        PlayerPrefs.SetInt("level", current_level);
        if (PlayerPrefs.GetInt("level")==1)
        {
            print("level_1");
            level1_root.gameObject.SetActive(true);

            level_1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("level") == 2)
        {
            print("level_2");
            level2_root.gameObject.SetActive(true);
            level_2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("level") == 3)
        {
            print("level_3");
            level3_root.gameObject.SetActive(true);
            level_3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("level") == 4)
        {
            print("level_4");
            level4_root.gameObject.SetActive(true);
            level_4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("level") == 5)
        {
            print("level_5");
            level5_root.gameObject.SetActive(true);
            level_5.SetActive(true);
        }

        // Player Music on/OFF
        if (PlayerPrefs.GetInt("mute")==0)
        {
            // A missing "mute" key reads as 0, so music plays by default; a stored value other
            // than 0 or 1 leaves player_music as the scene has it.
            player_music.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("mute")==1)
        {
            player_music.SetActive(false);
        }
    }

    /// <summary>
    /// Waits on scaled game time, so a pause during the first nine seconds stretches the delay. It
    /// then sets active_camera, shows the canvas, hides cam_btn and switches the selected train's
    /// camera on.
    /// </summary>
    IEnumerator close_control(){

			yield return new WaitForSeconds (9f);
			active_camera = true;
			game_canvas.SetActive (true);
			cam_btn.SetActive(false);
		if(train_selection.train==0)
		{
			cam1.SetActive(true);
		}
		if (train_selection.train == 1)
		{
			cam2.SetActive(true);
		}
	}

	/// <summary>
	/// Each scene block checks both outcome flags every frame, so the panel and control changes are
	/// applied again on every frame after the outcome; only the level count and the ads are held to
	/// a single pass. Scene names are compared exactly and case-sensitively, so a scene with any
	/// other name gets no result handling.
	/// </summary>
	void Update(){

		if (Application.loadedLevelName == "village_terrain") {
			if (game_succed.game_cleared) {
				// count_level keeps current_level from rising more than once per scene load while
				// game_cleared stays true across frames.
				if (count_level == 0) {
                    current_level++;
					count_level++;
				}
				vilage_gamesuced = true;
				suced_panel.SetActive (true);
				pause_btn.SetActive (false);
				horn_btn.SetActive (false);
				camer.SetActive (false);
				if (train_selection.train == 0) {
					cam1.SetActive (false);
				}
				if (train_selection.train == 1) {
					cam2.SetActive (false);
				}
				print ("clear");


                if (ad_counter == 0)
                {
                    ADManager.Cleared();
                    ADManager.ShowNativeBanner_Large(280, 250, 7, "large");
                    ad_counter++;
                }
            }
			// Not an else branch: if both flags are set, the win and fail panels both open, and
			// ad_counter lets only the first branch reach the ads.
			if (game_failed.level_failed) {
				
				print ("fail");
                 
                if (ad_counter == 0)
                {
                    ADManager.Failed();
                    ADManager.ShowNativeBanner_Large(280, 250, 7, "large");
                    ad_counter++;
                }

                print(game_failed.level_failed);

                failed_panel.SetActive (true);
				pause_btn.SetActive (false);
				horn_btn.SetActive (false);
				camer.SetActive (false);
					if (train_selection.train == 0) {
						cam1.SetActive (false);
					}
					if (train_selection.train == 1) {
						cam2.SetActive (false);
					}
			}
		}

		
		// Works like the village block, except that camer stays active after both a win and a
		// fail.
		if (Application.loadedLevelName == "iseland_scene") {
			if (game_succed.game_cleared) {
				iseland_gamesuced = true;
				if (count_level == 0) {
                    current_level++;
					count_level++;
				}
				suced_panel.SetActive (true);
				pause_btn.SetActive (false);
				horn_btn.SetActive (false);
				if (train_selection.train == 0) {
					cam1.SetActive (false);
				}
				if (train_selection.train == 1) {
					cam2.SetActive (false);
				}

                if (ad_counter == 0)
                {
                    ADManager.Cleared();
                    ADManager.ShowNativeBanner_Large(280, 250, 7, "large");
                    ad_counter++;
                }

            }
			if (game_failed.level_failed) {

                if (ad_counter == 0)
                {
                    ADManager.Failed();
                    ADManager.ShowNativeBanner_Large(280, 250, 7, "large");
                    ad_counter++;
                }

                print(game_failed.level_failed);

                failed_panel.SetActive (true);
				pause_btn.SetActive (false);
				horn_btn.SetActive (false);
				if (train_selection.train == 0) {
					cam1.SetActive (false);
				}
				if (train_selection.train == 1) {
					cam2.SetActive (false);
				}
			}
		}




		if (Application.loadedLevelName == "Desert_scene") {
			if (game_succed.game_cleared) {
				desert_gamesuced = true;
				if (count_level == 0) {
                    current_level++;
					count_level++;
				}
				suced_panel.SetActive (true);
				pause_btn.SetActive (false);
				horn_btn.SetActive (false);
				camer.SetActive (false);
				if (train_selection.train == 0) {
					cam1.SetActive (false);
				}
				if (train_selection.train == 1) {
					cam2.SetActive (false);
				}
                if (ad_counter == 0)
                {
                    ADManager.Cleared();
                    ADManager.ShowNativeBanner_Large(280, 250, 7, "large");
                    ad_counter++;
                }
            }
			if (game_failed.level_failed) {

                if (ad_counter == 0)
                {
                    ADManager.Failed();
                    ADManager.ShowNativeBanner_Large(280, 250, 7, "large");
                    ad_counter++;
                }

                print(game_failed.level_failed);

                failed_panel.SetActive (true);
				pause_btn.SetActive (false);
				horn_btn.SetActive (false);
				camer.SetActive (false);
				if (train_selection.train == 0) {
					cam1.SetActive (false);
				}
				if (train_selection.train == 1) {
					cam2.SetActive (false);
				}
			}
		}

		
		if (Application.loadedLevelName == "city_scene") {
			if (game_succed.game_cleared) {
				city_gamesuced = true;
				if (count_level == 0) {
                    current_level++;
					count_level++;
				}
				suced_panel.SetActive (true);
				pause_btn.SetActive (false);
				horn_btn.SetActive (false);
				camer.SetActive (false);
				if (train_selection.train == 0) {
					cam1.SetActive (false);
				}
				if (train_selection.train == 1) {
					cam2.SetActive (false);
				}
                if (ad_counter == 0)
                {
                    ADManager.Cleared();
                    ADManager.ShowNativeBanner_Large(280, 250, 7, "large");
                    ad_counter++;
                }
            }
			if (game_failed.level_failed) {

                if (ad_counter == 0)
                {
                    ADManager.Failed();
                    ADManager.ShowNativeBanner_Large(280, 250, 7, "large");
                    ad_counter++;
                }

                print(game_failed.level_failed);

                failed_panel.SetActive (true);
				pause_btn.SetActive (false);
				horn_btn.SetActive (false);
				camer.SetActive (false);
				if (train_selection.train == 0) {
					cam1.SetActive (false);
				}
				if (train_selection.train == 1) {
					cam2.SetActive (false);
				}
			}
		}
		
		
		if (Application.loadedLevelName == "snow_scene") {
			if (game_succed.game_cleared) {
				snow_gamesuced = true;
				if (count_level == 0) {
                    current_level++;
					count_level++;
				}
				suced_panel.SetActive (true);
				pause_btn.SetActive (false);
				horn_btn.SetActive (false);
				camer.SetActive (false);
				if (train_selection.train == 0) {
					cam1.SetActive (false);
				}
				if (train_selection.train == 1) {
					cam2.SetActive (false);
				}
                if (ad_counter == 0)
                {
                    ADManager.Cleared();
                    ADManager.ShowNativeBanner_Large(280, 250, 7, "large");
                    ad_counter++;
                }
            }
			if (game_failed.level_failed) {
                if (ad_counter == 0)
                {
                    ADManager.Failed();
                    ADManager.ShowNativeBanner_Large(280, 250, 7, "large");
                    ad_counter++;
                }

                print(game_failed.level_failed);

				failed_panel.SetActive (true);
				pause_btn.SetActive (false);
				horn_btn.SetActive (false);
				camer.SetActive (false);
				if (train_selection.train == 0) {
					cam1.SetActive (false);
				}
				if (train_selection.train == 1) {
					cam2.SetActive (false);
				}
			}
		}

		
		// Marks the cleared level for each scene under a key made of one letter and the level: g
		// for village_terrain, h for iseland_scene, i for Desert_scene, j for city_scene and k for
		// snow_scene. For example, clearing level 3 in Desert_scene sets "i3" to 1. The write
		// repeats every frame while the scene's success flag stays true.
		if (Application.loadedLevelName == "village_terrain" &&   vilage_gamesuced==true) {
			// Reads the "level" pref saved at Start, not current_level, which has already been
			// incremented on this clear.
			if (PlayerPrefs.GetInt ("level") == 1) {
				PlayerPrefs.SetInt("g1",1);
			}
			if (PlayerPrefs.GetInt ("level") == 2) {
				PlayerPrefs.SetInt("g2",1);
			}
			if (PlayerPrefs.GetInt ("level") == 3) {
				PlayerPrefs.SetInt("g3",1);
			}
			if (PlayerPrefs.GetInt ("level") == 4) {
				PlayerPrefs.SetInt("g4",1);
			}
			if (PlayerPrefs.GetInt ("level") == 5) {
				PlayerPrefs.SetInt("g5",1);
			}
		
		}
		
		if (Application.loadedLevelName == "iseland_scene" &&   iseland_gamesuced==true) {
			if (PlayerPrefs.GetInt ("level") == 1) {
				PlayerPrefs.SetInt("h1",1);
			}
			if (PlayerPrefs.GetInt ("level") == 2) {
				PlayerPrefs.SetInt("h2",1);
			}
			if (PlayerPrefs.GetInt ("level") == 3) {
				PlayerPrefs.SetInt("h3",1);
			}
			if (PlayerPrefs.GetInt ("level") == 4) {
				PlayerPrefs.SetInt("h4",1);
			}
			if (PlayerPrefs.GetInt ("level") == 5) {
				PlayerPrefs.SetInt("h5",1);
			}
		}
		
		
		
		
		if (Application.loadedLevelName == "Desert_scene" &&   desert_gamesuced==true) {
			if (PlayerPrefs.GetInt ("level") == 1) {
				PlayerPrefs.SetInt("i1",1);
			}
			if (PlayerPrefs.GetInt ("level") == 2) {
				PlayerPrefs.SetInt("i2",1);
			}
			if (PlayerPrefs.GetInt ("level") == 3) {
				PlayerPrefs.SetInt("i3",1);
			}
			if (PlayerPrefs.GetInt ("level") == 4) {
				PlayerPrefs.SetInt("i4",1);
			}
			if (PlayerPrefs.GetInt ("level") == 5) {
				PlayerPrefs.SetInt("i5",1);
			}
		
		}
		if (Application.loadedLevelName == "city_scene" &&   city_gamesuced==true) {
			if (PlayerPrefs.GetInt ("level") == 1) {
				PlayerPrefs.SetInt("j1",1);
			}
			if (PlayerPrefs.GetInt ("level") == 2) {
				PlayerPrefs.SetInt("j2",1);
			}
			if (PlayerPrefs.GetInt ("level") == 3) {
				PlayerPrefs.SetInt("j3",1);
			}
			if (PlayerPrefs.GetInt ("level") == 4) {
				PlayerPrefs.SetInt("j4",1);
			}
			if (PlayerPrefs.GetInt ("level") == 5) {
				PlayerPrefs.SetInt("j5",1);
			}
		
		}
		
		if (Application.loadedLevelName == "snow_scene" &&   snow_gamesuced==true) {
			if (PlayerPrefs.GetInt ("level") == 1) {
				PlayerPrefs.SetInt("k1",1);
			}
			if (PlayerPrefs.GetInt ("level") == 2) {
				PlayerPrefs.SetInt("k2",1);
			}
			if (PlayerPrefs.GetInt ("level") == 3) {
				PlayerPrefs.SetInt("k3",1);
			}
			if (PlayerPrefs.GetInt ("level") == 4) {
				PlayerPrefs.SetInt("k4",1);
			}
			if (PlayerPrefs.GetInt ("level") == 5) {
				PlayerPrefs.SetInt("k5",1);
			}
		}
		
	}

	/// <summary>
	/// Clears level_failed before reloading the current scene; Start on the reloaded scene also
	/// clears it, along with game_cleared.
	/// </summary>
	public void replay(){
		Time.timeScale = 1;
		game_failed.level_failed = false;
		Application.LoadLevel (Application.loadedLevel);
		
	}
	
	/// <summary>
	/// Reloads the current scene by its index without touching the outcome flags and leaves that to
	/// Start.
	/// </summary>
	public void restart(){
		Time.timeScale = 1;

		Application.LoadLevel (Application.loadedLevel);
	}
	
	/// <summary>
	/// home and pause_home both load loading_scene after restoring timeScale; current_level keeps
	/// its value because it is static.
	/// </summary>
	public void home(){
		Time.timeScale = 1;
			Application.LoadLevel ("loading_scene");
		
		
	}
	
	/// <summary>
	/// Sets the Scene_selection flag that matches the scene being left, then loads selection_level;
	/// in a scene with none of the five names, only timeScale changes.
	/// </summary>
	public void next(){
		Time.timeScale = 1;
		if (Application.loadedLevelName=="village_terrain") {
			Scene_selection.vilag_scene=true;
			Application.LoadLevel ("selection_level");
		}
		
		if (Application.loadedLevelName=="iseland_scene") {
			Scene_selection.iseland_scene=true;
			Application.LoadLevel ("selection_level");
		}
		
		if (Application.loadedLevelName=="Desert_scene") {
			Scene_selection.desrt_scene=true;
			Application.LoadLevel ("selection_level");
		}
		
		if (Application.loadedLevelName=="city_scene") {
			Scene_selection.city_scene=true;
			Application.LoadLevel ("selection_level");
		}
		
		if (Application.loadedLevelName=="snow_scene") {
			Scene_selection.snow_scene=true;
			Application.LoadLevel ("selection_level");
		}
	}
	
	
	/// <summary>
	/// Undoes pause: hides the large banner that pause showed, restarts time, and shows the pause,
	/// slider and horn buttons and the selected train's camera again.
	/// </summary>
	public void resume(){

        ADManager.HideNativeBanner("large");

        Time.timeScale = 1;
		paused_panel.SetActive (false);
		pause_btn.SetActive (true);
		slider_btn.SetActive (true);
		horn_btn.SetActive (true);
		if (train_selection.train == 0) {
			cam1.SetActive (true);
		}
		if (train_selection.train == 1) {
			cam2.SetActive (true);
		}
	}
	
	public void pause_restart(){
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void pause_home(){
		Time.timeScale = 1;
		Application.LoadLevel ("loading_scene");
	}
	
	/// <summary>
	/// Uses the same scene-to-flag mapping as next.
	/// </summary>
	public void level(){
		Time.timeScale = 1;
		if (Application.loadedLevelName=="village_terrain") {
			Scene_selection.vilag_scene=true;
			Application.LoadLevel ("selection_level");
		}
		
		if (Application.loadedLevelName=="iseland_scene") {
			Scene_selection.iseland_scene=true;
			Application.LoadLevel ("selection_level");
		}
		
		if (Application.loadedLevelName=="Desert_scene") {
			Scene_selection.desrt_scene=true;
			Application.LoadLevel ("selection_level");
		}
		
		if (Application.loadedLevelName=="city_scene") {
			Scene_selection.city_scene=true;
			Application.LoadLevel ("selection_level");
		}
		
		if (Application.loadedLevelName=="snow_scene") {
			Scene_selection.snow_scene=true;
			Application.LoadLevel ("selection_level");
		}
	}
	
	/// <summary>
	/// Setting timeScale to 0 stops physics and scaled waits such as the coroutines'
	/// WaitForSeconds, but Update still runs every frame. resume hides the large banner shown here.
	/// </summary>
	public void pause(){

        ADManager.ShowNativeBanner_Large(280, 250, 7, "large");

        ADManager.Paused();
        Time.timeScale = 0;
		pause_btn.SetActive (false);
		paused_panel.SetActive (true);
		slider_btn.SetActive (false);
		horn_btn.SetActive (false);
		if (train_selection.train == 0) {
			cam1.SetActive (false);
		}
		if (train_selection.train == 1) {
			cam2.SetActive (false);
		}
	}
	/// <summary>
	/// PlayOneShot plays clip_one without replacing the source's own clip, so repeated presses can
	/// overlap.
	/// </summary>
	public void horn(){
		ad.PlayOneShot (clip_one);
	}
}

/*
 * Drives a level-select screen for five worlds. Awake activates the world panels whose
 * Scene_selection flags are set. Start finds the lock overlays by name and applies the saved mute
 * setting. Update then hides each lock whose PlayerPrefs unlock key equals 1. Each level button
 * shows the loading panel, sets ADManager.showInterstitial, stores a level number from 1 to 5 in
 * game_manager.current_level and loads that world's scene, so the world is fixed by the scene name
 * and not by current_level.
 */
using UnityEngine;
using UnityEngine.UI;

public class level_selection : MonoBehaviour {
	
	/// <summary>
	/// Activated by every level button just before its scene load; nothing in this class hides it
	/// again.
	/// </summary>
	public GameObject loading_pan;
	
	/// <summary>
	/// Lock overlays for village levels 2 to 5; there is no field for a level 1 lock. The other
	/// four worlds follow the same pattern.
	/// </summary>
	private GameObject village_lock2;
	private GameObject village_lock3;
	private GameObject village_lock4;
	private GameObject village_lock5;
	
	private GameObject iseland_lock2;
	private GameObject iseland_lock3;
	private GameObject iseland_lock4;
	private GameObject iseland_lock5;
	
	private GameObject desert_lock2;
	private GameObject desert_lock3;
	private GameObject desert_lock4;
	private GameObject desert_lock5;
	
	private GameObject city_lock2;
	private GameObject city_lock3;
	private GameObject city_lock4;
	private GameObject city_lock5;
	
	private GameObject snow_lock2;
	private GameObject snow_lock3;
	private GameObject snow_lock4;
	private GameObject snow_lock5;
	
	/// <summary>
	/// World panels; Awake can turn on more than one if several Scene_selection flags are true.
	/// </summary>
	public GameObject v_scene;
	public GameObject i_scene;
	public GameObject d_scene;
	public GameObject c_scene;
	public GameObject s_scene;
	
	public GameObject player_music;
	// Use this for initialization
	
	void Awake(){
		// Runs in Awake, before this object's Start, so the chosen panel is already active when
		// Start's GameObject.Find calls look for its locks.
		if (Scene_selection.vilag_scene == true) {
			v_scene.SetActive(true);
		}
		if (Scene_selection.iseland_scene == true) {
			i_scene.SetActive(true);
		}
		if (Scene_selection.desrt_scene == true) {
			d_scene.SetActive(true);
		}
		if (Scene_selection.city_scene == true) {
			c_scene.SetActive(true);
		}
		if (Scene_selection.snow_scene == true) {
			s_scene.SetActive(true);
		}
		
	}
	void Start () {
		// Replaces the Small2 banner with the Small one, the same sequence the other menu screens
		// run in Start.
		ADManager.HideNativeBanner("Small2");
		ADManager.ShowNativeBanner_Small(280,80,3,"Small");
		// The lock names do not follow the field numbers: village_lock2 is loc_1, and locks 3 to 5
		// are loc_11 to loc_13; the island world uses loc_2 and loc_21 to loc_23, and so on. Find
		// returns null for a missing or inactive object, so only the locks of panels activated in
		// Awake are found.
		village_lock2=GameObject.Find ("loc_1");
		village_lock3=GameObject.Find ("loc_11");
		village_lock4=GameObject.Find ("loc_12");
		village_lock5=GameObject.Find ("loc_13");
		
		iseland_lock2=GameObject.Find ("loc_2");
		iseland_lock3=GameObject.Find ("loc_21");
		iseland_lock4=GameObject.Find ("loc_22");
		iseland_lock5=GameObject.Find ("loc_23");
		
		desert_lock2=GameObject.Find ("loc_3");
		desert_lock3=GameObject.Find ("loc_31");
		desert_lock4=GameObject.Find ("loc_32");
		desert_lock5=GameObject.Find ("loc_33");
		
		city_lock2=GameObject.Find ("loc_4");
		city_lock3=GameObject.Find ("loc_41");
		city_lock4=GameObject.Find ("loc_42");
		city_lock5=GameObject.Find ("loc_43");
		
		snow_lock2=GameObject.Find ("loc_5");
		snow_lock3=GameObject.Find ("loc_51");
		snow_lock4=GameObject.Find ("loc_52");
		snow_lock5=GameObject.Find ("loc_53");
		
		// GetInt returns 0 for a key that was never saved, so music plays on first launch; any
		// value other than 0 or 1 leaves player_music as the scene set it.
		if(PlayerPrefs.GetInt ("mute")==0){ 
			player_music.SetActive(true);
		}else if(PlayerPrefs.GetInt ("mute")==1){ 
			player_music.SetActive(false);
		}
		
	}
	/// <summary>
	/// Loads the scene one build index lower, so the build order must place the previous menu
	/// directly before this scene.
	/// </summary>
	public void back(){
		ADManager.BackPress();
		Application.LoadLevel (Application.loadedLevel - 1);
	}
	/// <summary>
	/// Polls PlayerPrefs every frame, so a lock disappears as soon as its key becomes 1; nothing
	/// here shows a lock again if the key later changes.
	/// </summary>
	void Update () { 
		if (Scene_selection.vilag_scene == true) {
			
			// Key gN equal to 1 unlocks village level N+1: g1 hides the level 2 lock and g4 hides
			// the level 5 lock. The island, desert, city and snow worlds use h, i, j and k the
			// same way.
			if (PlayerPrefs.GetInt ("g1") == 1) {
				village_lock2.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("g2") == 1) {
				village_lock3.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("g3") == 1) {
				// The check repeats after the lock is hidden, so this print runs on every frame
				// while g3 stays 1.
				print ("4");
				village_lock4.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("g4") == 1) {
				print ("5"); 
				village_lock5.SetActive (false);
			}
		}
		
		if (Scene_selection.iseland_scene == true) {
			
			if (PlayerPrefs.GetInt ("h1") == 1) {
				iseland_lock2.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("h2") == 1) {
				iseland_lock3.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("h3") == 1) {
				print ("4");
				iseland_lock4.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("h4") == 1) {
				print ("5"); 
				iseland_lock5.SetActive (false);
			}
		}
		if (Scene_selection.desrt_scene == true) {
			
			if (PlayerPrefs.GetInt ("i1") == 1) {
				desert_lock2.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("i2") == 1) {
				desert_lock3.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("i3") == 1) {
				print ("4");
				desert_lock4.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("i4") == 1) {
				print ("5"); 
				desert_lock5.SetActive (false);
			}
		}
		if (Scene_selection.city_scene == true) {
			
			if (PlayerPrefs.GetInt ("j1") == 1) {
				city_lock2.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("j2") == 1) {
				city_lock3.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("j3") == 1) {
				print ("4");
				city_lock4.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("j4") == 1) {
				print ("5"); 
				city_lock5.SetActive (false);
			}
		}
		if (Scene_selection.snow_scene == true) {

			if (PlayerPrefs.GetInt ("k1") == 1) {
				snow_lock2.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("k2") == 1) {
				snow_lock3.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("k3") == 1) {
				print ("4");
				snow_lock4.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("k4") == 1) {
				print ("5"); 
				snow_lock5.SetActive (false);
			}
		} 
	} 
	/// <summary>
	/// Village buttons: each stores its level number, then loads village_terrain.
	/// </summary>
	public void level_1()
	{
		loading_pan.SetActive (true);
		// Set before LoadLevel, so the flag is already true when the next scene starts.
		ADManager.showInterstitial = true;
		game_manager.current_level=1;
		Application.LoadLevel("village_terrain");
	}
	
	
	public void level_2()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=2;
		Application.LoadLevel("village_terrain");
		
	}
	
	public void level_3()
	{ 
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=3;
		Application.LoadLevel("village_terrain");
	}
	public void level_4()
	{
		loading_pan.SetActive (true); 
		ADManager.showInterstitial = true;
		game_manager.current_level=4;
		Application.LoadLevel("village_terrain");
	}
	
	public void level_5()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=5;
		Application.LoadLevel("village_terrain");
	}
	
	/// <summary>
	/// Island buttons: the same steps as level_1 to level_5, but they load iseland_scene, and the
	/// level numbers start again at 1.
	/// </summary>
	public void leve2_1()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=1;
		Application.LoadLevel("iseland_scene");
	}
	
	
	public void leve2_2()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=2;
		Application.LoadLevel("iseland_scene");
		
	}
	
	public void leve2_3()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=3;
		Application.LoadLevel("iseland_scene");
	}
	public void leve2_4()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=4;
		Application.LoadLevel("iseland_scene");
	}
	
	public void leve2_5()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=5;
		Application.LoadLevel("iseland_scene");
	}
	
	/// <summary>
	/// Desert buttons, loading Desert_scene.
	/// </summary>
	public void leve3_1()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=1;
		Application.LoadLevel("Desert_scene");
	}
	
	
	public void leve3_2()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=2;
		Application.LoadLevel("Desert_scene");
		
	}
	
	public void leve3_3()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=3;
		Application.LoadLevel("Desert_scene");
	}
	public void leve3_4()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=4;
		Application.LoadLevel("Desert_scene");
	}
	
	public void leve3_5()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=5;
		Application.LoadLevel("Desert_scene");
	}
	
	/// <summary>
	/// City buttons, loading city_scene.
	/// </summary>
	public void leve4_1()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=1;
		Application.LoadLevel("city_scene");
	}
	
	
	public void leve4_2()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=2;
		Application.LoadLevel("city_scene");
		
	}
	
	public void leve4_3()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=3;
		Application.LoadLevel("city_scene");
	}
	public void leve4_4()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=4;
		Application.LoadLevel("city_scene");
	}
	
	public void leve4_5()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=5;
		Application.LoadLevel("city_scene");
	}
	
	/// <summary>
	/// Snow buttons, loading snow_scene.
	/// </summary>
	public void leve5_1()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=1;
		Application.LoadLevel("snow_scene");
	}
	
	
	public void leve5_2()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=2;
		Application.LoadLevel("snow_scene");
		
	}
	
	public void leve5_3()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=3;
		Application.LoadLevel("snow_scene");
	}
	public void leve5_4()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=4;
		Application.LoadLevel("snow_scene");
	}
	
	public void leve5_5()
	{
		loading_pan.SetActive (true);
		ADManager.showInterstitial = true;
		game_manager.current_level=5;
		// current_level runs from 1 to 5 in every world, so this call and level_5 store the same
		// value and differ only in the scene they load.
		Application.LoadLevel("snow_scene");
	} 
}

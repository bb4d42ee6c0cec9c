using UnityEngine;
using UnityEngine.UI;

public class level_selection : MonoBehaviour {
	
	public GameObject loading_pan;
	
	private GameObject level2;
	private GameObject level3;
	private GameObject level4;
	private GameObject level5;
	
	private GameObject level21;
	private GameObject level22;
	private GameObject level23;
	private GameObject level24;
	
	private GameObject level31;
	private GameObject level32;
	private GameObject level33;
	private GameObject level34;
	
	private GameObject level41;
	private GameObject level42;
	private GameObject level43;
	private GameObject level44;
	
	private GameObject level51;
	private GameObject level52;
	private GameObject level53;
	private GameObject level54;
	
	public GameObject v_scene;
	public GameObject i_scene;
	public GameObject d_scene;
	public GameObject c_scene;
	public GameObject s_scene;
	
	public GameObject player_music;
	// Use this for initialization
	
	void Awake(){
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
		ADManager.HideNativeBanner("Small2");
		ADManager.ShowNativeBanner_Small(280,80,3,"Small");
		level2=GameObject.Find ("loc_1");
		level3=GameObject.Find ("loc_11");
		level4=GameObject.Find ("loc_12");
		level5=GameObject.Find ("loc_13");
		
		level21=GameObject.Find ("loc_2");
		level22=GameObject.Find ("loc_21");
		level23=GameObject.Find ("loc_22");
		level24=GameObject.Find ("loc_23");
		
		level31=GameObject.Find ("loc_3");
		level32=GameObject.Find ("loc_31");
		level33=GameObject.Find ("loc_32");
		level34=GameObject.Find ("loc_33");
		
		level41=GameObject.Find ("loc_4");
		level42=GameObject.Find ("loc_41");
		level43=GameObject.Find ("loc_42");
		level44=GameObject.Find ("loc_43");
		
		level51=GameObject.Find ("loc_5");
		level52=GameObject.Find ("loc_51");
		level53=GameObject.Find ("loc_52");
		level54=GameObject.Find ("loc_53");
		
		if(PlayerPrefs.GetInt ("mute")==0){ 
			player_music.SetActive(true);
		}else if(PlayerPrefs.GetInt ("mute")==1){ 
			player_music.SetActive(false);
		}
		
	}
	public void back(){
		ADManager.BackPress();
		Application.LoadLevel (Application.loadedLevel - 1);
	}
	void Update () { 
		if (Scene_selection.vilag_scene == true) {
			
			if (PlayerPrefs.GetInt ("g1") == 1) {
				level2.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("g2") == 1) {
				level3.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("g3") == 1) {
				print ("4");
				level4.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("g4") == 1) {
				print ("5"); 
				level5.SetActive (false);
			}
		}
		
		if (Scene_selection.iseland_scene == true) {
			
			if (PlayerPrefs.GetInt ("h1") == 1) {
				level21.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("h2") == 1) {
				level22.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("h3") == 1) {
				print ("4");
				level23.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("h4") == 1) {
				print ("5"); 
				level24.SetActive (false);
			}
		}
		if (Scene_selection.desrt_scene == true) {
			
			if (PlayerPrefs.GetInt ("i1") == 1) {
				level31.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("i2") == 1) {
				level32.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("i3") == 1) {
				print ("4");
				level33.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("i4") == 1) {
				print ("5"); 
				level34.SetActive (false);
			}
		}
		if (Scene_selection.city_scene == true) {
			
			if (PlayerPrefs.GetInt ("j1") == 1) {
				level41.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("j2") == 1) {
				level42.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("j3") == 1) {
				print ("4");
				level43.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("j4") == 1) {
				print ("5"); 
				level44.SetActive (false);
			}
		}
		if (Scene_selection.snow_scene == true) {

			if (PlayerPrefs.GetInt ("k1") == 1) {
				level51.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("k2") == 1) {
				level52.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("k3") == 1) {
				print ("4");
				level53.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("k4") == 1) {
				print ("5"); 
				level54.SetActive (false);
			}
		} 
	} 
	public void level_1()
	{
		loading_pan.SetActive (true);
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
		Application.LoadLevel("snow_scene");
	} 
}

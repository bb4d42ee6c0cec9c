/*
 * Runs the main menu. Start swaps the ad banner and applies the saved mute setting. Escape hides
 * the main buttons and shows an exit prompt, where yes quits and no restores the buttons. play
 * loads the scene one build index higher, so that scene must come next in build order.
 */
using UnityEngine;

public class main_scene : MonoBehaviour {
	public GameObject main_btn;
	public GameObject exit_btn;
	public GameObject player_music;
	// Use this for initialization

	void Start () {
		ADManager.HideNativeBanner("Small2");
		ADManager.ShowNativeBanner_Small(280,80,3,"Small");
		if(PlayerPrefs.GetInt ("mute")==0){ 
			player_music.SetActive(true);
		}else if(PlayerPrefs.GetInt ("mute")==1){ 
			player_music.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			ADManager.BackPress ();
			main_btn.SetActive(false);
			exit_btn.SetActive(true);
		}
	}

	public void play()
	{
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	public void more()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Cylavel+Apps");
	}

	public void rate()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.cylavel.drive.bullet.subway.train");	
	}

	public void yes()
	{
		Application.Quit ();
	}
	public void no()
	{
		exit_btn.SetActive (false);
		main_btn.SetActive(true);
	}
}

/*
 * Train picker: Start swaps the banner, applies mute and finds train2_lock. Update hides that lock
 * and text_show once key h5 is 1. Each button stores a train index, 0 or 1, in the static train
 * field, then loads the scene one build index higher.
 */
using UnityEngine;

public class train_selection : MonoBehaviour {
	public static int train;
	private GameObject train_lock;

	public GameObject text_show;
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
		train_lock = GameObject.Find ("train2_lock");
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("h5") == 1) {
			train_lock.SetActive(false);
			text_show.SetActive(false);
		}
	}
	public void train_1()
	{
		train = 0;
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	public void train_2()
	{
		train = 1;
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	public void back(){
		ADManager.BackPress();
		Application.LoadLevel (Application.loadedLevel - 1);
	}
}

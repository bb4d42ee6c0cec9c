using UnityEngine;
using System.Collections;

public class loading_game : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// WaitForSeconds uses scaled time, so a leftover timeScale of 0 would stall the wait
		// forever.
		Time.timeScale=1;
		ADManager.HideNativeBanner("Small2");
		ADManager.ShowNativeBanner_Small(280,80,3,"Small");
		ADManager.showInterstitial=true;
		StartCoroutine (game_loading());

		}
	
	// Update is called once per frame
	void Update () {

	}

	IEnumerator game_loading(){
		// Waits a fixed 9 seconds whatever happens, then loads build index 1.
		yield return new WaitForSeconds (9f);
		Application.LoadLevel (1);
	}
}

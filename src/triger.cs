using UnityEngine;
using UnityEngine.UI;

public class triger : MonoBehaviour { 
	
	/// <summary>
	/// Static and shared by all instances. Start resets it to false.
	/// </summary>
	public static bool cross_road;
	
	// Use this for initialization
	void Start () {
		cross_road = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerStay( Collider col )
	{  
		// Only objects tagged "Player" set the flag. Once set, nothing here clears it.
		if (col.gameObject.tag == "Player") {
			cross_road=true;
		}
	}
}

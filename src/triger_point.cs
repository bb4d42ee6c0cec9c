using UnityEngine;

public class triger_point : MonoBehaviour {
	
	/// <summary>
	/// Static and shared by all instances. Start resets it to false.
	/// </summary>
	public static bool cros_off;
	// Use this for initialization
	void Start () {
		cros_off = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerStay( Collider col )
	{  
		// Any collider sets the flag; there is no tag check.
		cros_off = true;
	}
}

using UnityEngine;

public class point3 : MonoBehaviour {

	/// <summary>
	/// Static and shared by all instances. Start resets it to false.
	/// </summary>
	public static bool cros_2;
	// Use this for initialization
	void Start () {
		cros_2= false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerStay( Collider col )
	{  
		// Any collider sets the flag; there is no tag check.
		cros_2= true;
	}
}

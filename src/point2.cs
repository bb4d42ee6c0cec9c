using UnityEngine;

public class point2 : MonoBehaviour {

	/// <summary>
	/// Static, so all instances share it and it outlives the scene. Start resets it to false.
	/// </summary>
	public static bool cros_1;
	// Use this for initialization
	void Start () {
		cros_1 = false;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerStay( Collider col )
	{  
		// Any collider sets the flag; there is no tag check.
		cros_1 = true;
	}
}

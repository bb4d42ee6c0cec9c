using UnityEngine;

public class alram_two : MonoBehaviour
{
    /// <summary>
    /// Static so the gate script can read it; reset in Start so a reloaded scene starts with it
    /// false.
    /// </summary>
    public static bool cross_road1;
    // Use this for initialization
    void Start()
    {
        cross_road1 = false;


    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            // Latches true while the player is inside and is never set back here.
            cross_road1 = true;
        }
    }
}

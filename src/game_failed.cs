using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fail zone: while the player stays inside, empties the slider, stops time and raises the static
/// level_failed flag for other scripts to read.
/// </summary>
public class game_failed : MonoBehaviour
{
    public static bool level_failed;
    public Slider Slide;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Slide.value = 0;
            // With timeScale at 0, Update still runs but physics and scaled-time waits stop.
            Time.timeScale = 0;
            level_failed = true;
        }
    }
}

using UnityEngine;

/// <summary>
/// Overrun trigger past the second intermediate station: entering it before that station is cleared
/// fails the level.
/// </summary>
public class inter2_fail : MonoBehaviour
{

    public UnityEngine.UI.Slider Slide;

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
        
        // Relies on inter2_section having reset inter2_cleared in its Start.
        if (col.gameObject.tag == "Player" && inter2_section.inter2_cleared == false)
        {
            // Zeroing the throttle stops the train as the fail panel opens.
            Slide.value = 0;
            game_failed.level_failed = true;
        }

    }
}

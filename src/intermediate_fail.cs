using UnityEngine;

/// <summary>
/// Overrun trigger for the main intermediate station: it sets the fail flag that game_manager reads
/// each frame.
/// </summary>
public class intermediate_fail : MonoBehaviour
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
        
        // intermediate_station.Start clears inter_cleared, so stopping there first disarms this
        // trigger for the whole run.
        if (col.gameObject.tag == "Player" && intermediate_station.inter_cleared == false)
        {
            Slide.value = 0;
            game_failed.level_failed = true;
        }

    }
}

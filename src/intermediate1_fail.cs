using UnityEngine;

/// <summary>
/// Overrun trigger past the first intermediate station; entering it before inter1_cleared is set
/// fails the level.
/// </summary>
public class intermediate1_fail : MonoBehaviour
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
        
        // The flag comes from intermediate1_section, whose Start sets it false for each scene
        // load.
        if (col.gameObject.tag == "Player" && intermediate1_section.inter1_cleared == false)
        {
            Slide.value = 0;
            game_failed.level_failed = true;
        }

    }
}

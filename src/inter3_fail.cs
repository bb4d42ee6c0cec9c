using UnityEngine;

/// <summary>
/// Overrun trigger past the third intermediate station; it fails the level only while
/// inter3_cleared is false.
/// </summary>
public class inter3_fail : MonoBehaviour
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
        
        // inter3_section.Start resets the flag, so this check needs that object present in the
        // scene.
        if (col.gameObject.tag == "Player" && inter3_section.inter3_cleared == false)
        {
            Slide.value = 0;
            game_failed.level_failed = true;
        }

    }
}

/*
 * Handles the station stop. The first time a Player-tagged collider stays in this trigger with
 * Slide.value at exactly 0, it turns on cam, hides the slider and sets inter_cleared, which
 * intermediate_fail checks. After five seconds of game time, start_game shows the slider again and
 * hides C2 and cam.
 */
using UnityEngine;
using System.Collections;

public class intermediate_station : MonoBehaviour
{

    public UnityEngine.UI.Slider Slide;
    public GameObject SLide;

    public static bool inter_cleared;
    private int count;
    public GameObject cam;
    public GameObject C2;

    public static bool inter;

    // Use this for initialization
    void Start()
    {
        inter_cleared = false;
        inter = false;


    }

    // Update is called once per frame
    void Update()
    {



    }


    void OnTriggerStay(Collider col)
    {
        
        if (col.gameObject.tag == "Player")
        {
            print(col.gameObject.tag);
            if (Slide.value == 0 && count < 1)
            {
                cam.SetActive(true);
                // inter_man reads this flag to start walking its waypoints; nothing here sets it
                // back to false after the wait.
                inter = true;

                SLide.SetActive(false);
                inter_cleared = true;
                print(Slide.value);

                StartCoroutine(start_game());

                count++;
            }


        }



    }
    IEnumerator start_game()
    {

        yield return new WaitForSeconds(5);
        SLide.SetActive(true);
        C2.SetActive(false);
        cam.SetActive(false);
    }
}

/*
 * Handles the second intermediate stop. The first time a Player-tagged collider stays in this
 * trigger with Slide.value at exactly 0, it shows woman2, turns on cam, hides the slider and sets
 * inter2_cleared, which stops inter2_fail from flagging failure. It also sets inter3_man. After
 * four seconds of game time, start_game hides C3 and cam and shows the slider again.
 */
using UnityEngine;
using System.Collections;

public class inter2_section : MonoBehaviour
{
    public UnityEngine.UI.Slider Slide;
    public GameObject SLide;

    public static bool inter2_cleared;
    public GameObject cam;
    public GameObject C3;
    private GameObject woman;
    private int count;
    public static bool inter3_man;

    // Use this for initialization
    void Start()
    {
        inter2_cleared = false;

        woman = GameObject.Find("woman2");
        woman.gameObject.SetActive(false);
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

            // count < 1 lets this block run once per scene load, even though OnTriggerStay fires
            // on every physics step while the train is inside.
            if (Slide.value == 0 && count < 1)
            {


                woman.gameObject.SetActive(true);
                print(inter2_cleared);
                cam.SetActive(true);
                inter3_man = true;
                SLide.SetActive(false);
                inter2_cleared = true;
                print(Slide.value);

                StartCoroutine(start_game());

                count++;
            }


        }



    }
    IEnumerator start_game()
    {

        yield return new WaitForSeconds(4);
        C3.SetActive(false);
        cam.SetActive(false);


        SLide.SetActive(true);
    }
}

/*
 * Handles the third intermediate stop. The first time a Player-tagged collider stays in this
 * trigger with Slide.value at exactly 0, it switches to CAM, shows man22, hides the slider and
 * sets inter3_cleared, which inter3_fail checks before flagging failure. Start resets that static
 * flag and hides man22 after finding it while it is still active.
 */
using UnityEngine;
using System.Collections;

public class inter3_section : MonoBehaviour
{

    public UnityEngine.UI.Slider Slide;
    public GameObject SLide;
    public static bool inter3_cleared;
    public GameObject CAM;
    public GameObject C4;
    private GameObject MAN;
    private int count;
    // Use this for initialization
    void Start()
    {
        inter3_cleared = false;
        print("startsss");
        MAN = GameObject.Find("man22");
        MAN.gameObject.SetActive(false);
    }

    void Awake()
    {

    }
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
                print(inter3_cleared);
                CAM.SetActive(true);
                MAN.gameObject.SetActive(true);
                SLide.SetActive(false);
                inter3_cleared = true;
                print(Slide.value);
                StartCoroutine(start_game());
                count++;
            }
        }
    }

    IEnumerator start_game()
    {
        yield return new WaitForSeconds(4);

        CAM.SetActive(false);
        // Unlike inter2_section, the passenger shown at this stop is hidden again after the
        // four-second wait.
        MAN.SetActive(false);
        C4.SetActive(false);

        SLide.SetActive(true);
    }
}

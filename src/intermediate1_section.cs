/*
 * Handles the first intermediate stop. Start resets inter1_cleared, which is static and outlives a
 * reload, and hides man1 and woman1 after finding them while they are still active. The first time
 * a Player-tagged collider stays in this trigger with Slide.value at exactly 0, it turns on cam,
 * shows both passengers, hides the slider and sets inter1_cleared, which stops intermediate1_fail
 * from flagging failure.
 */
using UnityEngine;
using System.Collections;

public class intermediate1_section : MonoBehaviour
{

    public UnityEngine.UI.Slider Slide;
    public GameObject SLide;
    public static bool inter1_cleared;


    private GameObject man;
    private GameObject woman;
    public GameObject cam;
    public GameObject c1;
    private int count;
    // Use this for initialization
    void Start()
    {
        inter1_cleared = false;


        man = GameObject.Find("man1");
        woman = GameObject.Find("woman1");


        man.gameObject.SetActive(false);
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
            // count keeps this block to one pass per load, while OnTriggerStay keeps firing as
            // long as the train stays inside.
            if (Slide.value == 0 && count < 1)
            {
                cam.SetActive(true);
                man.gameObject.SetActive(true);
                woman.gameObject.SetActive(true);
                print(inter1_cleared);
                SLide.SetActive(false);
                inter1_cleared = true;
                print(Slide.value);

                StartCoroutine(start_game());

                count++;
            }
        }
    }
    /// <summary>
    /// Waits on game time; it hides c1 and cam but leaves the passengers active.
    /// </summary>
    IEnumerator start_game()
    {

        yield return new WaitForSeconds(5);
        SLide.SetActive(true);

        c1.SetActive(false);
        cam.SetActive(false);
    }

}

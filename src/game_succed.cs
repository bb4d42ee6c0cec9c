/*
 * Detects arrival at the final stop. While a Player-tagged collider stays in this trigger and
 * Slide.value is 0, it shows the man and woman2222 passengers, turns cam on, hides the slider and
 * sets game_cleared and drop_man, which game_manager.Update reads to open the win panel. Awake
 * finds both passengers while they are still active, and Start hides them.
 */
using UnityEngine;


public class game_succed : MonoBehaviour
{

	public UnityEngine.UI.Slider Slide;
	public GameObject SLide;

	public static bool game_cleared;
	
	public static bool drop_man;

    public GameObject cam;
    public GameObject C1;
    private GameObject man1;
    private GameObject female1;

    private void Awake()
    {
        man1 = GameObject.Find("man");
        female1 = GameObject.Find("woman2222");
    }

    // Use this for initialization
    void Start ()
	{
        print("xyz");

        man1.gameObject.SetActive(false);
        female1.gameObject.SetActive(false);


        game_cleared = false;
		drop_man = false;
		
	}
	
	// Update is called once per frame
	void Update ()
	{


	}
	
	void OnTriggerStay(Collider col)
	{

        
        if (col.gameObject.tag == "Player") {
            
            print(col.gameObject.tag);
			// The float must equal 0 exactly, so 0.01 does not count; with no count guard, this
			// block repeats on every physics step while the train stays inside.
			if (Slide.value == 0) {
			
                man1.gameObject.SetActive(true);
                female1.gameObject.SetActive(true);

                cam.SetActive(true);
				SLide.SetActive (false);
				drop_man = true;
				game_cleared = true;
				print (Slide.value);
            }
		}
	}
}

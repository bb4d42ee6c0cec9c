/*
 * When an object tagged VehicalTag enters this trigger, one copy of enviornmentGenerator is
 * spawned at a hard-coded world position picked by whichSceneGenerator. The spawn happens at most
 * once per instance, because counter is checked before spawning and incremented after it.
 */
using UnityEngine;

public class EnviornmentInstantiate : MonoBehaviour
{

    public GameObject enviornmentGenerator;

    public Transform enviornmentPositon;

    /// <summary>
    /// Stays 0 until a spawn succeeds. A whichSceneGenerator outside 0–4 never increments it, so
    /// later entries keep trying and spawning nothing.
    /// </summary>
    int counter;

    public string VehicalTag = "Player";

    public int whichSceneGenerator = 1;


    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    //function will be called when object get collided with this gameobject, rigidbody is needed on the vehical
    void OnTriggerEnter(Collider other)
    {
        print(other.gameObject.tag);
        if (other.gameObject.tag == VehicalTag)
        {
            generateObject();
        }
    }

    public void generateObject()
    {
        // Example: whichSceneGenerator 1 spawns at z -85 and counter becomes 1, so every later
        // entry skips this block.
        if (counter == 0)
        {
            if (whichSceneGenerator == 0)
            {
                Instantiate(enviornmentGenerator, new Vector3(0f, 0f, -399.68f), Quaternion.identity);

                counter++;
            }
            if (whichSceneGenerator == 1)
            {
                Instantiate(enviornmentGenerator, new Vector3(0f, 0f, -85.0f), Quaternion.identity);

                counter++;
            }
            if (whichSceneGenerator == 2)
            {
                Instantiate(enviornmentGenerator, new Vector3(6.360001f, 4.888866f, -1143.5f), Quaternion.identity);

                counter++;
            }
            if (whichSceneGenerator == 3)
            {
                Instantiate(enviornmentGenerator, new Vector3(53.51986f, -173.474f, -1089.729f), Quaternion.identity);

                counter++;
            }
            if (whichSceneGenerator == 4)
            {
                Instantiate(enviornmentGenerator, new Vector3(-5.616267f, 26.72933f, -2083.043f), Quaternion.identity);

                counter++;
            }
        }
    }

}

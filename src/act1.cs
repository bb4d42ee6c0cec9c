using UnityEngine;

/// <summary>
/// Spawns the environment prefab at a fixed point each time the tagged vehicle enters the trigger;
/// every entry makes a new copy.
/// </summary>
public class act1 : MonoBehaviour
{
    public GameObject enviornmentGenerator;

    public Transform enviornmentPositon;

    public string VehicalTag = "Player";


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

            Instantiate(enviornmentGenerator, new Vector3(0f, 0f, -85.0f), Quaternion.identity);


        }
    }

}

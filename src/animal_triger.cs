using UnityEngine;

/// <summary>
/// Latches IsTrue once the player stays in the trigger; nothing here clears it.
/// </summary>
public class animal_triger : MonoBehaviour
{

    public bool IsTrue;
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
        if (col.gameObject.tag == "Player")
        {
            IsTrue = true;
        }
    }
}

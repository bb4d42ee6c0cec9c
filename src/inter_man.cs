/*
 * Walks a Rigidbody through Waypoints in order while intermediate_station.inter is true. Each
 * frame it sets the velocity toward the current point at Speed and turns the object to face
 * Target. Once the index reaches the array length, the object destroys itself. While inter is
 * false, doPatrol rewinds the index to 0; otherwise Velocity is zeroed.
 */
using UnityEngine;

public class inter_man : MonoBehaviour
{
    public Transform[] Waypoints;
    public float Speed;
    public int curwayPoint = 0;
    public Vector3 Target;
    public Vector3 MoveDirection;
    public Vector3 Velocity;
    public bool doPatrol = true;

    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (curwayPoint == Waypoints.Length)
        {

            Destroy(this.gameObject);
        }


        if (intermediate_station.inter == true)
        {

            if (curwayPoint < Waypoints.Length)
            {
                Target = Waypoints[curwayPoint].position;
                MoveDirection = Target - transform.position;
                Velocity = GetComponent<Rigidbody>().velocity;

                // Within 1 unit the index advances and Velocity keeps the body's current velocity
                // for this frame; for example, with Speed 3 and a waypoint 4 units ahead, the
                // velocity becomes 3 units per second toward it.
                if (MoveDirection.magnitude < 1)
                {
                    curwayPoint++;

                }
                else
                {
                    Velocity = MoveDirection.normalized * Speed;
                }

            }


        }
        else
        {
            if (doPatrol)
            {
                curwayPoint = 0;
            }
            else
            {
                Velocity = Vector3.zero;

            }


        }
        GetComponent<Rigidbody>().velocity = Velocity;
        transform.LookAt(Target);
    }

}

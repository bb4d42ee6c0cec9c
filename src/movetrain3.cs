/*
 * Steers a third train along its waypoints only while triger3.cross_road2 is true. It advances
 * within 1 unit of each waypoint and is destroyed after the last. On contact with a Player-tagged
 * collider it zeroes the slider, shows the explosion and sets game_failed.level_failed, which
 * stops steering but keeps applying the last velocity.
 */
using UnityEngine;
using UnityEngine.UI;

public class movetrain3 : MonoBehaviour {
	
	
	public Transform[] Waypoints;
	public int curwayPoint;
	public Vector3 Target;
	public Vector3 MoveDirection;
	public Vector3 Velocity; 
	/// <summary>
	/// Start replaces this initial 5 with 3, so steering uses speed 3.
	/// </summary>
	private float Speed = 5;
	public bool doPatrol = true;
	public Slider Slide;
	public GameObject explosion;
	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		Speed=3;
	}
	
	// Update is called once per frame
	void Update () {
		// Destroy takes effect after this frame; the index check below keeps Waypoints from being
		// read past its end in the meantime.
		if (curwayPoint == Waypoints.Length) {
			Destroy(gameObject);
		}
		if(triger3.cross_road2==true){
			if (!game_failed.level_failed && curwayPoint < Waypoints.Length) {
				Target = Waypoints[curwayPoint].position;
				MoveDirection = Target-transform.position;
				Velocity = GetComponent<Rigidbody>().velocity;
				if (MoveDirection.magnitude < 1) {
					curwayPoint++;
				}
				else
				{
					Velocity = MoveDirection.normalized * Speed;
				}
			}
		}
		else if (doPatrol){
			curwayPoint = 0;
		}
		else
		{
			Velocity = Vector3.zero;
		}
		
		GetComponent<Rigidbody>().velocity = Velocity;
		transform.LookAt(Target);
	}
	void OnTriggerStay(Collider col){
		
		if (col.gameObject.tag == "Player") {
			
			Slide.value=0;
			explosion.SetActive(true);
			game_failed.level_failed=true;
			
		}
		
	}
	
}

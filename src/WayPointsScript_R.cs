/*
 * Moves this object along the waypoints array at a fixed speed. Once it comes within
 * waypointRadius of the target point, it aims for the next one. At the end it either wraps to the
 * first point or disables itself. Gizmos draw each point's radius and the path between them.
 */
using UnityEngine;
using System.Collections;

public class WayPointsScript_R : MonoBehaviour {
	
	public Transform[] waypoints;
	public float waypointRadius= 1;
	public float speed = 2;
	public bool loop;

	private Vector3 currentHeading, targetHeading;
	private int    targetwaypoint;
	private Transform _transform;	

	private bool isstart = false;
	/// <summary>
	/// Static, so every instance shares one flag; each Start resets it to false.
	/// </summary>
	public static bool tyrestop = false;

		
	void Start () {
		StartCoroutine(wait());
		_transform = transform;
		targetwaypoint = 0;
		tyrestop = false;
		isstart = false;
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds(0);
		isstart = true;
	}
	
	void Update () {
		// With 3 points and target index 2, arrival makes the index 3, which wraps to 0.
		if(Vector3.Distance (_transform.position, waypoints[targetwaypoint].position) <= waypointRadius )
		{		
			targetwaypoint++;		
			if(targetwaypoint >= waypoints.Length)
			{	
             	// Without loop the object stops here, before it turns back to the first point.
             	targetwaypoint = 0;

				if(!loop)
				{
					this.enabled = false;
					return;
				}
				
				if (loop)
				{
				}
				
			}

		}

		// MoveTowards never overshoots the target. At speed 2 and a 0.02 s frame, each step is at
		// most 0.04 units.
		_transform.position = Vector3.MoveTowards(_transform.position, waypoints[targetwaypoint].position,  Time.deltaTime * speed);
		if(_transform.position == waypoints[waypoints.Length-1].position)
		{
		print("destination");
		}	
		
	}
	
	

	void OnDrawGizmos () {
		if(waypoints == null)
			return;
		
		for (int i = 0; i < waypoints.Length; i++) {
			
			Gizmos.color = new Color(0.9f,0,0,0.3f);
			Gizmos.DrawSphere(waypoints[i].position, waypointRadius);
			Gizmos.color = Color.white;
			
			Vector3 direction = waypoints[i].position;
			if(i > 0){
				Vector3 prev = waypoints[i-1].position;
				Gizmos.DrawLine (prev, direction);
			}
		}
	}
}

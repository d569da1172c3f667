/*
 * Shuttles the object back and forth along its local forward axis, reversing when world x reaches
 * -3500 or -1900.
 */
using UnityEngine;

public class TrainMOve_ZALRAVEX : MonoBehaviour 
{
	public bool moveForward;
	public bool moveBackward;
	public float trainMoveSpeed = 10;
	
	// Use this for initialization
	void Start () 
	{
		moveForward = true;
	}
	
	// Update is called once per frame
	void Update () {

		// Uses the speed set on the previous frame, so the first frame moves at the Inspector
		// value and each reversal lags one frame.
		transform.Translate (Vector3.forward * trainMoveSpeed *Time.deltaTime); 

		if(moveForward)
		{
			trainMoveSpeed = 50;
		}
		if(moveBackward)
		{
			trainMoveSpeed = -50;
		}

		
		if(gameObject.transform.position.x<= -3500)
		{
			Debug.Log("moveforward::"+moveForward);
			moveForward = false;
			moveBackward = true;
		}
		if(gameObject.transform.position.x>=-1900)
		{
			moveBackward = false;
			moveForward = true;
		}
	}

}

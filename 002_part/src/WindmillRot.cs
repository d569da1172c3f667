using UnityEngine;

public class WindmillRot : MonoBehaviour {
	public float rotSpeed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns about local x at 30 degrees per second per unit of rotSpeed.
		transform.Rotate(30*rotSpeed*Time.deltaTime,0,0);
	}
}

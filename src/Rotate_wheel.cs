using UnityEngine;

public class Rotate_wheel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// A fixed step per frame, so the spin speed follows the frame rate.
		transform.RotateAroundLocal(new Vector3(0,0,1), -0.01f);
	
	}
}

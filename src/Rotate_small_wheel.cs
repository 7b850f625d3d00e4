using UnityEngine;

public class Rotate_small_wheel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Same per-frame step as Rotate_wheel but positive, so it turns the other way.
		transform.RotateAroundLocal(new Vector3(0,0,1), 0.01f);
	
	}
}

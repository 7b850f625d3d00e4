using UnityEngine;

public class billboard_sprite : MonoBehaviour {

	public GameObject mainCamera;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.LookAt(mainCamera.transform );
		// Tilts 90 degrees about local x after LookAt, which aims local z at the camera.
		transform.Rotate(new Vector3(90 , 0));
	}
}

/*
 * Each frame faces GO, tilts 90 degrees on x, then pushes along negative up.
 */
using UnityEngine;

public class addforce_player : MonoBehaviour
{
	public GameObject GO;

	void Start()
	{
	}

	void Update()
	{
		transform.LookAt(GO.transform.position);
		transform.Rotate(new Vector3(1, 0, 0), -90);
		rigidbody.AddForce(-gameObject.transform.up * 100);
	}
}

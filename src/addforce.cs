/*
 * Points the object at GO each frame; after any collision it faces tw, with height offset set to
 * doo, and is pushed forward.
 */
using UnityEngine;

public class addforce : MonoBehaviour
{
	public int station;
	public int doo;
	public GameObject GO;
	public GameObject tw;

	void OnCollisionEnter(Collision collision)
	{
		station = 1;
	}

	void Start()
	{
	}

	void Update()
	{
		transform.LookAt(GO.transform.position);
		transform.Rotate(new Vector3(1, 0, 0), -90);

		if (station == 1)
		{
			Vector3 relativePos = tw.transform.position - transform.position;
			relativePos.y = doo;
			Quaternion rotation = Quaternion.LookRotation(relativePos);
			// Slerp with t of 1 returns the target rotation outright.
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 1);
			rigidbody.AddForce(gameObject.transform.forward * 30);
		}
	}
}

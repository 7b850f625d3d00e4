using UnityEngine;

/// <summary>
/// The stick on the object named "JoystickLeft"; RotationScript aims by vecRotation.
/// </summary>
public class Joystick : MonoBehaviour {
	public Vector2 vecRotation;
	
	// Update is called once per frame
	void Update () {
		vecRotation = new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
	}
}

using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it to a light changes nothing at runtime.
/// </summary>
public class Light_move : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

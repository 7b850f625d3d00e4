using UnityEngine;

public class SceneManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// It is private, so only calls made by name, such as SendMessage, reach it.
	/// </summary>
	void StageClear ()
	{
		Application.LoadLevel ("1Menu");
	}
}

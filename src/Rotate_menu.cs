using UnityEngine;

public class Rotate_menu : MonoBehaviour {
	
	public bool on;
	
	float time_set;
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(on)
		{
			time_set += Time.deltaTime;
			
			// Starts another 0.8-second, one-turn x tween every frame until 0.8 s have passed.
			iTween.RotateBy(this.gameObject, new Vector3(1, 0 ,0), 0.8f);
			
			if(time_set>0.8)
			{
				on = false;
			}
			
		}
	}
}

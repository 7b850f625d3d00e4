/*
 * While Game_End is 0, turns this object about the world Y axis to face the left joystick's
 * direction. It uses the Joystick and Game_manager components it finds by object name in Start.
 */
using UnityEngine;

public class RotationScript : MonoBehaviour {
	
	public GameObject Player;
	
	public Game_manager C_GameManager;	
	
 	public Vector2 mDotA;
 	public Vector2 mDotB;
 
 	public float mRotationAngle;
	
	public Joystick Joystick_GameManager;

	public GUIText gui;
	
	
	//-------------------------------//
	// Use this for initialization
	void Start () {
		

		GameObject FindLeftJoystick = GameObject.Find("JoystickLeft");
		Joystick_GameManager = FindLeftJoystick.GetComponent(typeof(Joystick)) as Joystick;
		
		GameObject FindGameManager = GameObject.Find("Game_manager");
		C_GameManager = FindGameManager.GetComponent(typeof(Game_manager)) as Game_manager;			

		
 		mDotA.Set(0, 1);
 		mDotB.Set(0, 0);
	}
	
	// Update is called once per frame
	void Update ()

 	{
		if(C_GameManager.Game_End==0)
		{
		
		
 		mDotB = Joystick_GameManager.vecRotation; 

 		// Vector2.Angle is unsigned, so the sign comes from x: input (1,0) gives 90 and (-1,0)
 		// gives -90.
 		mRotationAngle = Vector2.Angle(mDotA, mDotB);
 		  
 		if (Joystick_GameManager.vecRotation.x < 0)
  		{  
 			mRotationAngle *= -1;
  		}

		
		transform.rotation = Quaternion.Euler(Vector3.up * mRotationAngle);
		}


    }
    
}

/*
 * Puts this object at its starting local position when Game_End is 9, and shifts it by -100 on
 * every axis when Game_End is 0. Any other value leaves it where it was.
 */
using UnityEngine;

public class move_menu_hide : MonoBehaviour 
{
	public Game_manager C_GameManager;

	public Vector3 This_position;

	// Use this for initialization
	void Start () 
	{
		This_position = gameObject.transform.localPosition;
		
		GameObject FindGameManager = GameObject.Find("Game_manager");
		C_GameManager = FindGameManager.GetComponent(typeof(Game_manager)) as Game_manager;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(C_GameManager.Game_End==9)
		{
			gameObject.transform.localPosition = This_position;
		}
		
		if(C_GameManager.Game_End==0)
		{
			gameObject.transform.localPosition = This_position+new Vector3(-100, -100, -100);
		}		
	
	}
}

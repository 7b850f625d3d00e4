/*
 * When this object hits the object named "Plane", refills the matching HP in the scene's
 * Game_manager to its maximum. That is the computer HP if this object is tagged AI, and the player
 * HP if it is tagged Player.
 */
using UnityEngine;

public class SpaceShip : MonoBehaviour {
	
	public Game_manager C_GameManager;
	
	void OnCollisionEnter(Collision collision){
		
		if(gameObject.tag == "AI")
		{
			if(collision.gameObject.name =="Plane")
			{
				C_GameManager.Com_HP = C_GameManager.Com_Max_HP;
			}
		}
		
		if(gameObject.tag == "Player")
		{
			if(collision.gameObject.name =="Plane")
			{
				C_GameManager.Player_HP = C_GameManager.Player_Max_HP;
			}
		}
		 
	}
	
	// Use this for initialization
	void Start () 
	{
		GameObject FindGameManager = GameObject.Find("Game_manager");
		C_GameManager = FindGameManager.GetComponent(typeof(Game_manager)) as Game_manager;		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

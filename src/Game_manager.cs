using UnityEngine;

/// <summary>
/// The match state on the object named "Game_manager": Game_End is 0 while a match runs.
/// </summary>
public class Game_manager : MonoBehaviour {
	public int Game_End;
	
	public int Player_HP;
	public int Player_Max_HP;
	
	public int Com_HP;
	public int Com_Max_HP;
}

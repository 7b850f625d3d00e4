/*
 * Drives the gear selection screen for eight gears. Start loads each gear's HP, mass, speed and
 * scale, plus the shared point pool, from PlayerPrefs, then moves the camera to the selected gear
 * and shows its digits. A click found by raycast steps between gears, spends points on stats or
 * starts a delayed scene change. A gear change sets Change_Set, and Update then runs Rotate_Change
 * and the camera move until the rotation sequence ends. Set_Gear_Data writes the stats back before
 * any scene change, so spent points persist.
 */
using UnityEngine;

public class Select_Manager : MonoBehaviour 
{
	public GameObject Cam;
	
	public int Select_HP;
	public int Select_Mass;
	public int Select_Speed;
	public int Select_Scale;
	
	public int point;
	
	public int Save_point;
	
	public int[] Save_HP  = new int[8];
	public int[] Save_Mass = new int[8];
	public int[] Save_Speed = new int[8];
	public int[] Save_Scale = new int[8];

	
	public int Select_Station;
	/// <summary>
	/// Upper bound for stepping left; Select_Station indexes the eight-entry camera and stat
	/// arrays.
	/// </summary>
	public int Select_Station_Max;
	
	/// <summary>
	/// Zero means no gear change is animating; arrow clicks are ignored until Rotate_Change resets
	/// it.
	/// </summary>
	private float Time_Set;
	public bool Change_Set;
	
	/// <summary>
	/// Ten digit displays, holding units then tens for HP, mass, speed, scale and points, filled by
	/// Number_Change.
	/// </summary>
	public Number_Show[] NS = new Number_Show[10];

	public Rotate_menu[] RM = new Rotate_menu[5];
	
	private Vector3 []Cam_vector3  = new Vector3[8];
	
	private Ray ray;
	private RaycastHit hit;
	
	public float button_time;
	public int button_station;
	
	public AudioSource Sound;
	
	//-----------------------------------//
	
	//-----------------------------------//
	// Use this for initialization
	void Start () 
	{		
		// Camera stops for the eight gears, laid out as two rows of four, 20 units apart in x and
		// z.
		Cam_vector3[0] = new Vector3(-15,10,1);
		Cam_vector3[1] = new Vector3(-35,10,1);
		Cam_vector3[2] = new Vector3(-55,10,1);
		Cam_vector3[3] = new Vector3(-75,10,1);
		Cam_vector3[4] = new Vector3(-15,10,21);
		Cam_vector3[5] = new Vector3(-35,10,21);
		Cam_vector3[6] = new Vector3(-55,10,21);
		Cam_vector3[7] = new Vector3(-75,10,21);
		
		//--------------//

		iTween.MoveTo(Cam, Cam_vector3[Select_Station], 1);
		
		Get_Gear_Data();
		
		Number_Change();

		//------------------//

	}
	
	// Update is called once per frame
	void Update () 
	{		

		On_Event_Button();

		if(Change_Set)
		{
			Rotate_Change();
			On_Cam_move();
		}
		
		if(button_station!=0)
		{
			button_time +=Time.deltaTime;

		}

		// 메인으로
		if(button_station ==1 && button_time>1f)
		{
			Application.LoadLevel("MainScene");
		}
		
		//기어 스타트
		if(button_station ==2 && button_time>1f)
		{
			Application.LoadLevel("GameMain");
			
			// Stores the chosen gear index under SELECT_GEAR.
			PlayerPrefs.SetInt("SELECT_GEAR",Select_Station);
		}
		
		//이벤트
		if(button_station ==3 && button_time>1f)
		{
			Application.LoadLevel("Event_GameMain");
			
			PlayerPrefs.SetInt("SELECT_GEAR",Select_Station);
		}	
	}
	
	
	void On_Cam_move()
	{
		// Called every frame while Change_Set is true, re-issuing the same move target.
		iTween.MoveTo(Cam, Cam_vector3[Select_Station], 1);
	}
	
	void On_Event_Button()
	{
		if(Input.GetButtonDown("Fire1")){
			
			ray = (Camera.main.ScreenPointToRay (Input.mousePosition));
		    if (Physics.Raycast (ray, out hit,1000)) 
			{
				if(hit.collider.gameObject.name =="next_Left")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					
					// The Time_Set == 0 check blocks a new step while a rotation sequence is
					// running; at the last gear the step wraps to 0.
					if(Select_Station<Select_Station_Max-1 && Time_Set==0)
					{
						Change_Set = true;
						Select_Station +=1;
						
						Sound.Play();
					}
					//----------------------------//
					else if(Select_Station == Select_Station_Max-1 && Time_Set==0)
					{
						Change_Set = true;
						Select_Station =0;
						
						Sound.Play();
					}
				}
				
				//-------------//
				if(hit.collider.gameObject.name =="next_right")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					
					if(Select_Station>0 && Time_Set==0)
					{
						Change_Set = true;
						Select_Station -=1;
						
						Sound.Play();
					}
					//----------------------------//
					else if(Select_Station == 0 && Time_Set==0)
					{
						Change_Set = true;
						// Stepping right from gear 0 wraps to index 7.
						Select_Station = 7;
						
						Sound.Play();
					}

				}
				
				//-------------//
				// 전투 시작
				if(hit.collider.gameObject.name =="button_fight")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					// Persists the stats before the delayed scene load.
					Set_Gear_Data();
					
					button_station = 2;
				}
				
				//이벤트
				if(hit.collider.gameObject.name =="event_fight")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					Set_Gear_Data();
					
					button_station = 3;
				}
				
				//-------------//
				// 메인으로 돌아가기
				if(hit.collider.gameObject.name =="Back")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					Set_Gear_Data();
					
					button_station = 1;
				}

				//-------------//
				if(hit.collider.gameObject.name =="point_hp")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					
					// Each stat costs one point and has its own cap: HP 99, mass 50, speed 70 and
					// scale 20. Every cap keeps the stat within two displayed digits.
					if(Save_HP[Select_Station]<99 && Save_point>=1)
					{
						Save_HP[Select_Station] +=1;
						Save_point -=1;
						
						Number_Change();						
					}
				}
				
				if(hit.collider.gameObject.name =="point_mass")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					
					if(Save_Mass[Select_Station]<50 && Save_point>=1)
					{
						Save_Mass[Select_Station] +=1;
						Save_point -=1;
						
						Number_Change();						
					}
					
				}	
				
				if(hit.collider.gameObject.name =="point_speed")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					
					if(Save_Speed[Select_Station]<70 && Save_point>=1)
					{
						Save_Speed[Select_Station] +=1;
						Save_point -=1;
						
						Number_Change();						
					}
					
				}	
				
				if(hit.collider.gameObject.name =="point_scale")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					
					if(Save_Scale[Select_Station]<20 && Save_point>=1)
					{
						Save_Scale[Select_Station] +=1;
						Save_point -=1;
						
						Number_Change();						
					}	
				}								
	    	}
		}	
	}	
	
	void Number_Change()
	{
		// Splits each value into units and tens: HP 47 gives NS[0] = 7 and NS[1] = 4, and any
		// hundreds are dropped.
		NS[0].number = Save_HP[Select_Station]%10;
		NS[1].number = (Save_HP[Select_Station]/10)%10;
		
		NS[2].number = Save_Mass[Select_Station]%10;
		NS[3].number = (Save_Mass[Select_Station]/10)%10;
		
		NS[4].number = Save_Speed[Select_Station]%10;
		NS[5].number = (Save_Speed[Select_Station]/10)%10;
		
		NS[6].number = Save_Scale[Select_Station]%10;
		NS[7].number = (Save_Scale[Select_Station]/10)%10;
		
		NS[8].number = Save_point%10;
		NS[9].number = (Save_point/10)%10;		
	}
	
	void Rotate_Change()
	{
		// Time_Set rises by 10 per second, so RM[0] to RM[4] are switched on at about 0.1 s, 0.2 s
		// and so on up to 0.5 s, and the sequence ends at 1.5 s.
		Time_Set += (Time.deltaTime*10);
		
		
		if((int)Time_Set == 1)
		{
			if(!RM[0].on)
			{
				RM[0].on = true;
			}
		}
		
		if((int)Time_Set == 2)
		{
			if(!RM[1].on)
			{
				RM[1].on = true;
			}
		}
		
		if((int)Time_Set == 3)
		{
			
			if(!RM[2].on)
			{
				RM[2].on = true;
			}
		}
		
		if((int)Time_Set == 4)
		{
			if(!RM[3].on)
			{
				RM[3].on = true;
			}
		}
		
		if((int)Time_Set == 5)
		{
			if(!RM[4].on)
			{
				RM[4].on = true;
			}
		}
		
		// Resetting Time_Set to 0 re-enables the arrows, and the digits are refreshed for the
		// newly selected gear.
		if(Time_Set >=15)
		{
			Time_Set = 0;
			Change_Set = false;
			Number_Change();
		}	
	}
	
	
	void Get_Gear_Data()
	{
		string temp;
		
		for(int i = 0; i < 8; i++)
		{
			temp = "Save_Hp_" + i.ToString();
			// PlayerPrefs.GetInt returns 0 for a missing key, so a gear with no saved data starts
			// with every stat at zero.
			Save_HP[i] = PlayerPrefs.GetInt(temp);
			
			temp = "Save_Mass"+ i.ToString();
			Save_Mass[i] = PlayerPrefs.GetInt(temp);
			
			temp = "Save_Speed"+ i.ToString();
			Save_Speed[i] = PlayerPrefs.GetInt(temp);

			temp = "Select_Scale"+ i.ToString();
			Save_Scale[i] = PlayerPrefs.GetInt(temp);			
		}
		
		temp = "Save_point";
		Save_point = PlayerPrefs.GetInt(temp);			
	}	
	
	void Set_Gear_Data()
	{
		string temp;
		
		for(int i =0; i < 8; i++) // Gear 설정
		{

			temp = "Save_Hp_" + i.ToString();
			PlayerPrefs.SetInt(temp,Save_HP[i]);
			
			temp = "Save_Mass"+ i.ToString();
			PlayerPrefs.SetInt(temp,Save_Mass[i]);
			
			temp = "Save_Speed"+ i.ToString();
			PlayerPrefs.SetInt(temp,Save_Speed[i]);

			temp = "Select_Scale"+ i.ToString();
			PlayerPrefs.SetInt(temp,Save_Scale[i]);
		}
		
		// 포인트 저장
		temp = "Save_point";
		PlayerPrefs.SetInt(temp,Save_point);		
	}	
}

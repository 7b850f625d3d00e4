/*
 * Runs the main menu: a click is matched to a button by raycasting for a named collider, which
 * gets a punch-scale animation and sets button_station. Update then waits one second before acting
 * on that state by opening a web page or loading the rank, start or event-rank scene. Start also
 * seeds PlayerPrefs on the first runs, keyed by a stored stage flag, and can wipe gear and rank
 * data when Clear_data is 1. The gear keys are the same ones Select_Manager reads and writes, so
 * both must stay identical.
 */
using UnityEngine;

public class Main_Scene_button : MonoBehaviour {
	Ray ray;
	RaycastHit hit;
	
	public int Save_point;
	/// <summary>
	/// Per-gear stat arrays for eight gears; Set_Gear_Data writes whatever values this component
	/// holds into PlayerPrefs.
	/// </summary>
	public int[] Save_HP  = new int[8];
	public int[] Save_Mass = new int[8];
	public int[] Save_Speed = new int[8];
	public int[] Save_Scale = new int[8];	
	
	public int Clear_data;
	
	public float button_time;
	public int button_station;
	
	public int check;

	// Use this for initialization
	void Start () 
	{
		// The stored flag steps 0, then 1, then 2. On a fresh install the first block sets check
		// to 1 in memory, so the second block also runs in the same Start. The flag then ends at 2
		// with both rank sets at 99.
		check = PlayerPrefs.GetInt("RoboFighter",0);

		// 처음 한번만
		if(check ==0)
		{
			
			PlayerPrefs.SetInt("RoboFighter",1);
			check =1;
			
			PlayerPrefs.SetInt("RANK_1",99);
			PlayerPrefs.SetInt("RANK_2",99);
			PlayerPrefs.SetInt("RANK_3",99);
			PlayerPrefs.SetInt("RANK_4",99);
			PlayerPrefs.SetInt("RANK_5",99);	
			
			// Writes this component's stat arrays and Save_point into PlayerPrefs as the starting
			// gear data.
			Set_Gear_Data();
		}
		
		if(check ==1)
		{
			PlayerPrefs.SetInt("RoboFighter",2);
			
			PlayerPrefs.SetInt("EVENT_RANK_1",99);
			PlayerPrefs.SetInt("EVENT_RANK_2",99);
			PlayerPrefs.SetInt("EVENT_RANK_3",99);
			PlayerPrefs.SetInt("EVENT_RANK_4",99);
			PlayerPrefs.SetInt("EVENT_RANK_5",99);			
		}

		// 초기화 버튼
		if(Clear_data ==1)
		{
			// When Clear_data is 1, every Start overwrites the gear data and both rank tables,
			// whatever the stage flag holds.
			Set_Gear_Data();		
			
			PlayerPrefs.SetInt("RANK_1",99);
			PlayerPrefs.SetInt("RANK_2",99);
			PlayerPrefs.SetInt("RANK_3",99);
			PlayerPrefs.SetInt("RANK_4",99);
			PlayerPrefs.SetInt("RANK_5",99);	
				
			PlayerPrefs.SetInt("EVENT_RANK_1",99);
			PlayerPrefs.SetInt("EVENT_RANK_2",99);
			PlayerPrefs.SetInt("EVENT_RANK_3",99);
			PlayerPrefs.SetInt("EVENT_RANK_4",99);
			PlayerPrefs.SetInt("EVENT_RANK_5",99);										
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		On_Event_Button();
		
		// The timer only runs once a button has been pressed, giving the punch animation one
		// second before the action below.
		if(button_station!=0)
		{
			button_time +=Time.deltaTime;

		}
		
		// 웹 오픈
		if(button_station ==1 && button_time>1f)
		{
			Application.OpenURL("http://www.fighter-games.example/");
			// Only the web button resets its state here, since the other actions leave this scene.
			button_station =0;
			button_time =0;
		}
		// 랭킹
		if(button_station ==2 && button_time>1f)
		{
			Application.LoadLevel("Rank_box");
		}
		
		//스타트
		if(button_station ==3 && button_time>1f)
		{
			Application.LoadLevel("Start_box");
		}
		
		//이벤트스타트
		if(button_station ==4 && button_time>1f)
		{
			Application.LoadLevel("Event_Rank_box");
		}		
	}
	
	void On_Event_Button()
	{
		if(Input.GetButtonDown("Fire1")){
			ray = (Camera.main.ScreenPointToRay (Input.mousePosition));
		    if (Physics.Raycast (ray, out hit,1000)) 
			{
				if(hit.collider.gameObject.name =="b_url")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					button_station = 1;
				}

				if(hit.collider.gameObject.name =="b_ranking")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					button_station = 2;
				}
				
				if(hit.collider.gameObject.name =="b_start")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					button_station = 3;
				}
				
				if(hit.collider.gameObject.name =="b_event")
				{
					iTween.PunchScale(hit.collider.gameObject, new Vector3(0.1f,0.1f,0.1f), 1);
					button_station = 4;
				}
	    	}
		}
		
		
		// Exit game
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	void Get_Gear_Data()
	{
		string temp;
		
		for(int i = 0; i < 8; i++)
		{
			temp = "Save_Hp_" + i.ToString();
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

/*
 * Scrolls two textures down the screen in the immediate-mode GUI. Both move by GUISpeed pixels per
 * second, and each wraps from 720 back to -240.
 */
using UnityEngine;

public class RotatableGuiItem : MonoBehaviour {
	
	public Texture2D rain1;
	public Texture2D rain2; 
	
	public float angle;
	public Vector2 size = new Vector2(0,0);
	public Vector2 pos = new Vector2(0,0);
	public Vector2 pos2 = new Vector2(0,0);
	
	Rect rect;
	Rect rect2;
	
	//---------------------------------//
	
	public float GUISpeed;

	//------------------------------------------------------------//
	// Use this for initialization
	void Start () 
	{
	}
	
	void FixedUpdate()
	{		
		pos.y += GUISpeed*Time.deltaTime;
		pos2.y += GUISpeed*Time.deltaTime;
		
		if(pos.y>=720)
		{
			pos.y = -240;
		}
		
		if(pos2.y>=720)
		{
			pos2.y = -240;
		}		
		
		
		// Each rect is centred on its position: with size 200x100 and pos (400,300), the texture
		// spans x 300 to 500 and y 250 to 350.
		rect = new Rect(pos.x-size.x*0.5f, pos.y-size.y*0.5f, size.x, size.y);
		rect2 = new Rect(pos2.x-size.x*0.5f, pos2.y-size.y*0.5f, size.x, size.y);

	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnGUI () 
	{	
		Matrix4x4 guiMatrix = GUI.matrix;
		GUI.DrawTexture(rect,rain1);
		GUI.DrawTexture(rect2,rain2);
		GUI.matrix = guiMatrix;
	}
}

using UnityEngine;

public class Number_Show : MonoBehaviour { 
	string  select_num;
	public int number;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	// Select_Manager only ever assigns a single digit from 0 to 9.
	select_num = "Number/num_" + number.ToString();
	
	renderer.material.mainTexture = Resources.Load(select_num)as Texture2D;
	}
}

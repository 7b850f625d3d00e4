using UnityEngine;

public class StageMenuManager : MonoBehaviour {
	// 시작 화면을 버튼과 함께 표시합니다.
	
	public Texture buttonTexture;

	
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI() {
		
		// Without a texture the button is not drawn, so Game cannot be loaded from here.
		if (buttonTexture && 
			GUI.Button(new Rect(300, 200, 50, 50), buttonTexture)) 
		{Application.LoadLevel ("Game");}
		
	}
}

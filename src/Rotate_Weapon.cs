using UnityEngine;

public class Rotate_Weapon : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// iTween counts RotateBy in full turns, so this swings five turns back and forth forever
		// after 0.4 s.
		iTween.RotateBy(gameObject, iTween.Hash("z",5,
                                  "easeType","easeInOutBack",
                                  "loopType","pingPong",
                                  "delay",.4));	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * On each primary click whose ray hits an object named "Sphere" within 1000 units, moves TargetBox
 * onto the mouse ray, one third of the way from the camera to TargetSphere.
 */
using UnityEngine;

public class GenTower : MonoBehaviour 
{
	public Ray ray;
	public RaycastHit hit;
	public GameObject TargetBox;
	public GameObject TargetSphere;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetButtonDown("Fire1")){
		ray = (Camera.main.ScreenPointToRay (Input.mousePosition));
		    if (Physics.Raycast (ray, out hit,1000)) 
			{
				if(hit.collider.gameObject.name =="Sphere")
				{
					float Dist_Camera_Sphere = Vector3.Distance(TargetSphere.transform.position, Camera.main.transform.position); 
					// The z of a ScreenToWorldPoint input is depth from the camera, so a 30-unit
					// camera-to-sphere distance puts the box 10 units out along the ray.
					Vector3 Target_Pos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Dist_Camera_Sphere*1/3);
					
					Vector3 HitPos = Camera.main.ScreenToWorldPoint(Target_Pos);
					TargetBox.transform.position = HitPos;			
				}
	    	}
		}			
	}
}

using UnityEngine;

/// <summary>
/// Same spin logic as PlayerMove, but inputTest is never called, so touches have no effect here.
/// </summary>
public class moveGladiators : MonoBehaviour {

	int dirMod = 1;
	Vector3 g = new Vector3 (0, 0, 0);
	float angle;
	bool rotatePoint;
	float speed = 2;
	int waitAcl = 10;
	float rotateValue;
	Vector3 screenPos = new Vector3 (0, 0, 0);

	GameObject player;
	GameObject end;
	GameObject bodycenter;

	bool stop;

	// Use this for initialization
	void Start () {
		player = GameObject.Find ("gladiator");
		end = GameObject.Find ("end");
		bodycenter = GameObject.Find ("bodycenter");

		transform.position = player.transform.position;
		rotatePoint = true;

		Debug.Log (Screen.height + " ,  " + Screen.width);
	}

	void inputTest(){
		if(Input.touchCount>0){
			Debug.Log("hallo");
			// Left half of the screen swaps the pivot, right half reverses the spin.
			if (Input.GetTouch (0).position.x < Screen.width/2) {
				rotatePoint = !rotatePoint;
				// Unparent before the pivot moves so the gladiator stays put in the world.
				player.transform.parent = null;
			}else{
				dirMod=-dirMod;
			}
		}
	}

	void AI(){
	}

	void moving () {
		if(rotatePoint){
			transform.position = bodycenter.transform.position;
			player.transform.parent = transform;
		}
		if(!rotatePoint){
			transform.position = end.transform.position;
			player.transform.parent = transform;
		}
		// Resets past a full turn so angle stays within about ±362 degrees.
		if(angle>=360||angle<=-360){
			angle=0;
		}
		angle+=speed*dirMod;
		transform.rotation = Quaternion.Euler(0, 0, angle);
	}

	/// <summary>
	/// Bounces off screen edges: the free end, not the pivot, is kept one pixel inside; each hit
	/// reverses and pushes 5 degrees back inward, once in a corner.
	/// </summary>
	void wall(){
		if(rotatePoint){
			screenPos=Camera.main.WorldToScreenPoint(end.transform.position);
			if(screenPos.x<1||screenPos.x>Screen.width-1){
				dirMod=-dirMod;
				angle+=5*dirMod;
			}else if(screenPos.y<1||screenPos.y>Screen.height-1){
				dirMod=-dirMod;
				angle+=5*dirMod;
			}
		}else{
			screenPos=Camera.main.WorldToScreenPoint(bodycenter.transform.position);
			if(screenPos.x<1||screenPos.x>Screen.width-1){
				dirMod=-dirMod;
				angle+=5*dirMod;
			}else if(screenPos.y<1||screenPos.y>Screen.height-1){
				dirMod=-dirMod;
				angle+=5*dirMod;
			}
		}
	}

	void Update () {
		moving ();
		wall ();
	}
}

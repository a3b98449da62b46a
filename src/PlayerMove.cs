/*
 * Spins the gladiator around one of two points: each frame this object jumps to "bodycenter" or
 * "end", parents "gladiator" to itself and turns about z by speed times dirMod degrees. Touches,
 * keys and the collision scripts flip the point or the direction.
 */
using UnityEngine;

public class PlayerMove : MonoBehaviour {

	int dirMod = 1;
	Vector3 g = new Vector3 (0, 0, 0);
	float angle;
	bool rotatePoint;
	float speed = 2f;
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
            for(int i = 0; i < Input.touchCount; i++){
                if (Input.GetTouch(i).phase == TouchPhase.Began){ 
                    // A touch that starts in the left half switches the pivot, and one in the
                    // right half reverses the spin; several touches in one frame each apply.
                    if (Input.GetTouch(i).position.x < Screen.width / 2)
                    {
                        rotatePoint = !rotatePoint;
                        // Unparenting first lets moving() shift this pivot to the other point
                        // without dragging the gladiator, then re-parent it there.
                        player.transform.parent = null;
                    }
                    if(Input.GetTouch(i).position.x >= Screen.width / 2)
                    {
                        dirMod = -dirMod;
                    }
                }
            }
		}

		if(Input.GetKeyDown("a")){
			rotatePoint = !rotatePoint;
			player.transform.parent = null;
		}
		if(Input.GetKeyDown("s")){
			dirMod=-dirMod;
		}
	}

	void AI(){
	}
	
	void moving () {
		inputTest ();
		if(rotatePoint){
			transform.position = bodycenter.transform.position;
			player.transform.parent = transform;
		}
		if(!rotatePoint){
			transform.position = end.transform.position;
			player.transform.parent = transform;
		}
		// Wraps at a full turn: 358 becomes 360, then resets to 0 and becomes 2, so the rotation
		// looks unbroken.
		if(angle>=360||angle<=-360){
			angle=0;
		}
		angle+=speed*dirMod;
		transform.rotation = Quaternion.Euler(0, 0, angle);
	}
	
	void wall(){
	}

    public void changeDir()
    {
        dirMod = -dirMod;
    }

    public void changeRotationPoint()
    {
        rotatePoint = !rotatePoint;
        player.transform.parent = null;
    }

	void Update () {
		moving ();
		wall ();
	}
}

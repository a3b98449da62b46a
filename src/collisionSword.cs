/*
 * Handles the sword's trigger contacts: an object tagged "trap" is destroyed, and anything else
 * reverses the spin of the PlayerMove on "rotatePoint" only when no object with the same name
 * already overlaps.
 */
using UnityEngine;
using System.Collections.Generic;

public class collisionSword : MonoBehaviour
{
	List<GameObject> currentCollisions = new List<GameObject>();
    PlayerMove move;
    
	// Use this for initialization
	void Start () {
        move = GameObject.Find("rotatePoint").GetComponent<PlayerMove>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter2D(Collider2D col){
		if(col.tag == "trap"){
			Destroy(col.gameObject);
		}else{
			bool firstOfName = true;
			foreach (GameObject g in currentCollisions){
				if(col.gameObject.name == g.name){
					firstOfName=false;
				}
			}
			if(firstOfName){
				move.changeDir();
			}
			currentCollisions.Add(col.gameObject);
		}
	}
    
	void OnTriggerExit2D(Collider2D col){
		currentCollisions.Remove (col.gameObject);
	}
	
}

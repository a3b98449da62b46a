using UnityEngine;
using System.Collections;

public class chickenMovement : MonoBehaviour {

	bool awake;

	// Use this for initialization
	void Start () {
		awake = false;
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Turns by a random amount, then after a 2 second delay moves 2 units along local x, and
	/// repeats itself on completion.
	/// </summary>
	void restartMovement(){
		//cannot use rigidbody/Unity physics engine, because gladiators can also be pushed.
		iTween.RotateBy(gameObject, iTween.Hash("z", Random.value-0.5f, "time",2f));
		iTween.MoveBy (gameObject, iTween.Hash ("x", 2, "time", 2f, "delay", 2f, "oncomplete", "restartMovement"));
	}
		
	/// <summary>
	/// Any contact stops the tween and backs off half a unit before wandering again; the short wait
	/// lets the stop take hold first.
	/// </summary>
	IEnumerator OnTriggerEnter2D(Collider2D col){
		if(col.name == "finish"){
			GameObject.Find("timer").GetComponent<ChickenTimer>().win();
		}
		iTween.Stop (gameObject);
		yield return new WaitForSeconds(0.01f);
		iTween.MoveBy (gameObject, iTween.Hash ("x", -0.5f, "time", 1f, "oncomplete", "restartMovement"));
		// The chicken's first contact shows the countdown; activate only enables the text.
		if (gameObject.name == "Chicken") {
			GameObject.Find ("timer").GetComponent<ChickenTimer> ().activate ();
		}
	}
}

using UnityEngine;

public class CameraFix : MonoBehaviour {

	GameObject playerBody;
	GameObject playerSword;

	// Use this for initialization
	void Start () {
		playerBody = GameObject.Find ("bodycenter");
		playerSword = GameObject.Find("end");
	}
	
	// Update is called once per frame
	void Update () {
		// Centres the camera halfway between body and sword tip; z of -10 keeps it in front of the
		// 2D scene.
		transform.position = new Vector3 ((playerBody.transform.position.x+ playerSword.transform.position.x)*0.5f, (playerBody.transform.position.y+ playerSword.transform.position.y)*0.5f,-10);
	}
}

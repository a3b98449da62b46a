using UnityEngine;

/// <summary>
/// Empty component; body and sword are never assigned.
/// </summary>
public class collisionTest : MonoBehaviour {
	
	GameObject body;
	GameObject sword;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// Empty component; it has no effect on the camera as written.
/// </summary>
public class CameraFitToPhoneScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;
using UnityEngine.UI;

public class ChickenTimer : MonoBehaviour {

	Text text;
	float time;
	bool won;

	// Use this for initialization
	void Start () {
		this.time = 666;
		won = false;
		text = this.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// Counts down only while shown and not won; once the time passes zero the text hides and
		// the countdown stops.
		if (text.enabled && !won) {
			text.text = "YOU GOT " + (int)time + " SECONDS TO GET\nTHE CHICKEN TO THE GREEN AREA";
			time -= Time.deltaTime;
			if (time < 0) {
				text.enabled = false;
			}
		}
	}

	public void activate(){
		text.enabled = true;
	}

	/// <summary>
	/// Setting won freezes the countdown, so the message stays; after the time has passed zero no win counts.
	/// </summary>
	public void win(){
		if (time < 0) {
			return;
		}
		won = true;
		text.text = "GUT GEMACHT SPIELER";
	}
}

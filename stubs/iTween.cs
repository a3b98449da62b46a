// Stand-in for the iTween library, written from the chicken's calls: each tween is a script on its object that
// moves or turns it by an amount over "time" seconds after "delay", linearly, then sends "oncomplete".
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 move;
	float turn, time, delay, elapsed, done;
	string oncomplete;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	// Moves along the object's own axes.
	public static void MoveBy(GameObject target, Hashtable args) {
		Add(target, args).move = new Vector3(Get(args, "x"), Get(args, "y"), Get(args, "z"));
	}

	// Turns about z by whole turns.
	public static void RotateBy(GameObject target, Hashtable args) {
		Add(target, args).turn = Get(args, "z") * 360;
	}

	public static void Stop(GameObject target) {
		foreach (iTween t in target.components.OfType<iTween>().ToArray()) Destroy(t);
	}

	static float Get(Hashtable args, string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0;

	static iTween Add(GameObject target, Hashtable args) {
		iTween t = target.AddComponent<iTween>();
		t.time = Get(args, "time");
		t.delay = Get(args, "delay");
		t.oncomplete = (string)args["oncomplete"];
		return t;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float now = Math.Clamp((elapsed - delay) / time, 0, 1), step = now - done;
		done = now;
		transform.position = transform.position + transform.rotation * (move * step);
		transform.rotation = Quaternion.Euler(0, 0, transform.rotation.angle + turn * step);
		if (done < 1) return;
		Destroy(this);
		if (oncomplete != null) gameObject.SendMessage(oncomplete);
	}
}

// A test for each thing the game does, through the example's levels, then the rules that these rest on. The
// stand-ins keep static state, so the tests stay in one class, which runs them one at a time.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests {
	static Vector3 At(string name) => GameObject.Find(name).transform.position;

	static float Apart(Vector3 a, Vector3 b) {
		Vector3 d = a - b;
		return MathF.Sqrt(d.x * d.x + d.y * d.y);
	}

	static float Angle() {
		Vector3 d = At("end") - At("bodycenter");
		return MathF.Atan2(d.y, d.x) * 180 / MathF.PI;
	}

	// Degrees that the sword tip turns about the body over the frames that the line plays.
	static float Turned(string line) {
		float before = Angle();
		Example.Play(line);
		return (Angle() - before + 540) % 360 - 180;
	}

	static void Load(int level) {
		Example.Load(level);
		Example.Play("1");
	}

	[Fact]
	public void PlayerTurnsAroundItsBodyThenAroundItsSwordTipAfterKeyA() {
		Load(0);
		Vector3 body = At("bodycenter");
		Assert.Equal(20, Turned("10"), 3);
		Assert.True(Apart(body, At("bodycenter")) < 0.001f);
		Example.Play("a");
		Vector3 tip = At("end");
		Assert.Equal(20, Turned("10"), 3);
		Assert.True(Apart(tip, At("end")) < 0.001f);
		Assert.Equal(-2, Turned("s"), 3);
	}

	// Only a touch in its Began phase counts: on the left half it swaps the pivot, on the right half it reverses.
	[Fact]
	public void OnlyNewTouchesCount() {
		Load(0);
		Vector3 tip = At("end");
		Input.touches.Add(new Touch { position = new Vector3(100, 500, 0), phase = TouchPhase.Moved });
		Example.Play("1");
		Assert.True(Apart(tip, At("end")) > 0.01f);
		Example.Play("touch 100 500");
		tip = At("end");
		Assert.Equal(-2, Turned("touch 1500 500"), 3);
		Assert.True(Apart(tip, At("end")) < 0.001f);
	}

	[Fact]
	public void CameraStandsHalfwayBetweenBodyAndSwordTip() {
		Load(0);
		Example.Play("a");
		Example.Play("30");
		Vector3 camera = At("Main Camera");
		Assert.True(Apart((At("bodycenter") + At("end")) * 0.5f, camera) < 0.001f);
		Assert.Equal(-10, camera.z);
	}

	// A trap does not reverse the turn.
	[Fact]
	public void SwordBreaksATrap() {
		Load(0);
		GameObject.Find("trap").transform.position = At("end");
		Example.Play("1");
		Assert.Null(GameObject.Find("trap"));
		Assert.Equal(2, Turned("1"), 3);
	}

	// Anything else reverses the turn, once for objects of one name, and an exit balances one enter.
	[Theory]
	[InlineData("end")]
	[InlineData("bodycenter")]
	public void SameNamedObjectsReverseTheTurnOnce(string part) {
		Load(0);
		Transform one = Example.Make("rock", 0, 0, 0.5f).transform, two = Example.Make("rock", 0, 0, 0.5f).transform;
		one.position = two.position = At(part);
		Example.Play("1");
		Assert.Equal(-2, Turned("1"), 3);
		one.position = new Vector3(9, 9, 0);
		Example.Play("1");
		one.position = At(part);
		Assert.Equal(-2, Turned("1"), 3);
		one.position = two.position = new Vector3(9, 9, 0);
		Example.Play("1");
		one.position = At(part);
		Example.Play("1");
		Assert.Equal(2, Turned("1"), 3);
	}

	[Fact]
	public void BodyOnATrapRestartsTheLevel() {
		Load(0);
		Example.Play("a");
		Example.Play("20");
		GameObject.Find("trap").transform.position = At("bodycenter");
		Example.Play("2");
		Assert.Equal(new Vector3(0, 2.5f, 0), At("trap"));
		Assert.Equal(new Vector3(0, 0, 0), At("bodycenter"));
	}

	[Fact]
	public void ChickenBacksOffThenWandersAndShowsTheCountdown() {
		Load(0);
		Transform chicken = GameObject.Find("Chicken").transform;
		chicken.position = new Vector3(9, 0, 0);
		Example.Make("rock", 9, 0, 0.5f);
		Example.Play("70");
		Assert.True(Apart(new Vector3(8.5f, 0, 0), chicken.position) < 0.001f);
		Assert.True(GameObject.Find("timer").GetComponent<Text>().enabled);
		Example.Play("250");
		Assert.Equal(2, Apart(new Vector3(8.5f, 0, 0), chicken.position), 2);
	}

	[Fact]
	public void ChickenWinsAtFinishAndTheCountdownStops() {
		Load(0);
		GameObject.Find("Chicken").transform.position = At("finish");
		Example.Play("60");
		Text timer = GameObject.Find("timer").GetComponent<Text>();
		Assert.True(timer.enabled);
		Assert.Equal("GUT GEMACHT SPIELER", timer.text);
	}

	[Fact]
	public void CountdownCountsDownAndHidesAfterZero() {
		Load(0);
		GameObject.Find("Chicken").transform.position = new Vector3(9, 9, 0);
		GameObject.Find("timer").GetComponent<ChickenTimer>().activate();
		Text timer = GameObject.Find("timer").GetComponent<Text>();
		Example.Play("90");
		Assert.StartsWith("YOU GOT 664 SECONDS", timer.text);
		Example.Play("39800");
		Assert.True(timer.enabled);
		Example.Play("100");
		Assert.False(timer.enabled);
		// Reaching the green area after the time has run out is no win.
		GameObject.Find("Chicken").transform.position = At("finish");
		Example.Play("60");
		Assert.False(timer.enabled);
	}

	[Fact]
	public void ComputersGladiatorBouncesOffTheScreensEdge() {
		Load(1);
		float lowest = 0;
		for (int i = 0; i < 400; i++) {
			Example.Play("1");
			lowest = MathF.Min(lowest, At("end").y);
		}
		Assert.InRange(lowest, -0.6f, -0.49f);
		// Past a side and the bottom edge at once, it reverses once and steps 5 degrees back.
		Load(1);
		GameObject.Find("Main Camera").transform.position = new Vector3(-7, 5.5f, 0);
		Assert.Equal(-5, Turned("2"), 3);
	}
}

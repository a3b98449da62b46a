// One test a job of shared/JOBS.md, through the example's levels, then the rules that the jobs rest on. The
// stand-ins keep static state, so the tests stay in one class, which runs them one at a time.
using System;
using UnityEngine;
using Xunit;

public class JobTests {
	static Vector3 At(string name) => GameObject.Find(name).transform.position;

	static float Apart(Vector3 a, Vector3 b) => MathF.Sqrt((a - b).x * (a - b).x + (a - b).y * (a - b).y);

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
}

/*
 * Drives the Camera scene through typed commands and checks two camera scripts. The first is a
 * smooth follow that must settle behind and above its target and turn with it. The second is a
 * speed effect whose burst, field-of-view easing and particle size for each intensity are read
 * back from the scene's objects.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CameraTests : Game
{
	public CameraTests() : base("Camera") { }

	static Transform Cam { get { return Obj("Main Camera").transform; } }
	static Transform Target { get { return Obj("Target").transform; } }

	[Fact]
	public void Job24_SmoothFollowSettlesBehindAndAboveAndTurnsWithTarget()
	{
		Run("wait 4");
		Assert.Equal(0f, Cam.position.x, 2);
		Assert.Equal(5f, Cam.position.y, 2);
		Assert.Equal(-10f, Cam.position.z, 2);
		Vector3 toTarget = Target.position - Cam.position;
		Vector3 facing = Cam.rotation * Vector3.forward;
		// √125 is the length of an offset of 5 down and 10 ahead, so this checks that the camera's
		// forward has the z of the unit direction toward the target, about 0.894.
		Assert.Equal(toTarget.z / MathF.Sqrt(125), facing.z, 3);

		Run("Target.turn 90", "wait 1", "Target.turn 0", "wait 4");
		Assert.Equal(90f, Target.eulerAngles.y, 1);
		// Turning the offset (0, 5, -10) by 90 degrees about y gives (-10, 5, 0), which the x and
		// z checks below expect.
		Assert.Equal(90f, Cam.eulerAngles.y, 0);
		Assert.Equal(-10f, Cam.position.x, 1);
		Assert.Equal(0f, Cam.position.z, 1);
	}

	[Fact]
	public void Job25_SpeedEffectBurstMakesOneCopyAndEasesTheView()
	{
		Camera cam = Obj("Main Camera").GetComponent<Camera>();
		SpeedEffect speed = Obj("Main Camera").GetComponent<SpeedEffect>();
		Run("Main Camera.initializeEffect true", "wait 0.02");
		Assert.Contains("sound SpeedEffect.speedSFX", log);
		GameObject clone = Engine.All().Single(g => g.name == "Effect(Clone)");
		Assert.Same(Cam, clone.transform.parent);
		Assert.Equal(speed.effectColor, clone.GetComponent<ParticleAnimator>().colorAnimation);

		Run("wait 1", "Main Camera.initializeEffect true", "wait 1");
		Assert.Single(Engine.All(), g => g.name == "Effect(Clone)");
		Assert.InRange(cam.fieldOfView, 63f, 65f);

		Run("wait 3.1");
		Assert.True(clone == null);
		Assert.False(speed.effectOn);
		float top = cam.fieldOfView;
		Run("wait 1");
		Assert.InRange(cam.fieldOfView, 60f, top - 0.5f);

		float[] sizes = { 0.001f, 0.005f, 0.01f };
		for (int i = 0; i < 3; i++)
		{
			Run("Main Camera.effectIntensity " + (EffectIntensity)i, "wait 0.02");
			Assert.Equal(sizes[i], speed.effect.GetComponent<ParticleRenderer>().maxParticleSize);
		}
	}
}

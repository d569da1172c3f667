/*
 * Boots the City scene and drives the engine frame by frame to check its effect and scenery
 * scripts. The checks cover key-triggered and timed removal, particle drift, scrolling texture
 * offsets, windmill spin and the train's back-and-forth run.
 */
using UnityEngine;
using Xunit;
using static Host;

// Issue 2: the effect and scenery scripts in a play scene.
public class EffectTests
{
	[Theory]
	[InlineData(KeyCode.X)]
	[InlineData(KeyCode.Z)]
	[InlineData(KeyCode.C)]
	public void DestroyEffectGoesOnTheFrameOfItsKey(KeyCode key)
	{
		Boot("City");
		// Escape is pressed first to show that a key other than X, Z or C leaves the effect in
		// place.
		Engine.PressKey(KeyCode.Escape);
		Engine.Frame();
		Assert.True(GameObject.Find("Effect"));
		Engine.PressKey(key);
		Engine.Frame();
		Assert.Null(GameObject.Find("Effect"));
	}

	[Fact]
	public void ParticleMoveDriftsSpeedAlongItsOwnBackEachFrame()
	{
		Boot("City");
		Transform effect = GameObject.Find("Effect").transform;
		effect.eulerAngles = new Vector3(0f, 90f, 0f);
		Vector3 before = effect.position;
		Engine.Run(0.5f);
		// A yaw of 90 turns the object's back from -z to -x. 0.5 s is 30 frames, so x falls by 0.1
		// × 30 = 3 and z stays where it was.
		Near(before.x - 0.1f * 30, effect.position.x, 0.001f);
		Near(before.z, effect.position.z, 0.001f);
	}

	[Fact]
	public void TimedEffectsGoWithTheirChildrenFiveSecondsAfterStart()
	{
		Boot("City");
		GameObject timed = GameObject.Find("TimedEffect"), child = GameObject.Find("TimedEffect/Spark"), sm = GameObject.Find("SMTimedEffect");
		// 4.95 s and then 0.1 s more fall on either side of the five-second mark.
		Engine.Run(4.95f);
		Assert.True(timed && child && sm);
		Engine.Run(0.1f);
		Assert.False(timed || child || sm || GameObject.Find("SMTimedEffect/Spark"));
	}

	[Fact]
	public void AnimatedUVsAdvanceOnlyWhileTheRendererIsEnabled()
	{
		Boot("City");
		AnimatedUVs water = Get<AnimatedUVs>();
		water.uvAnimationRate = new Vector2(2f, 1f);
		Material material = water.GetComponent<Renderer>().materials[0];
		Vector2 start = material.GetTextureOffset("_MainTex");
		Engine.Run(1f);
		Vector2 after = material.GetTextureOffset("_MainTex");
		// A rate of (2, 1) is expected to show as a gain of (0.2, 0.1) over one second.
		Near(start.x + 0.2f, after.x, 0.005f);
		Near(start.y + 0.1f, after.y, 0.005f);
		water.GetComponent<Renderer>().enabled = false;
		Engine.Run(1f);
		Assert.Equal(after.x, material.GetTextureOffset("_MainTex").x);
	}

	[Fact]
	public void WindmillTurnsThirtyDegreesASecondPerRotSpeedAboutItsOwnX()
	{
		Boot("City");
		WindmillRot windmill = Get<WindmillRot>();
		windmill.rotSpeed = 2f;
		windmill.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		Engine.Run(1f);
		// A rotSpeed of 2 gives 60 degrees in one second, and the yaw of 90 set above must stay
		// unchanged.
		Near(60f, windmill.transform.localEulerAngles.x, 0.6f);
		Near(90f, windmill.transform.localEulerAngles.y);
	}

	[Fact]
	public void TrainRunsBetweenItsTurningPoints()
	{
		Boot("City");
		TrainMOve_ZALRAVEX train = Get<TrainMOve_ZALRAVEX>();
		Engine.Run(10f);
		Near(-2400f, train.transform.position.x, 5f);
		Engine.Run(23f);
		Assert.True(train.moveBackward);
		Assert.InRange(train.transform.position.x, -3500f, -3440f);
		Engine.Run(32f);
		Assert.True(train.moveForward);
		Assert.InRange(train.transform.position.x, -1990f, -1900f);
	}
}

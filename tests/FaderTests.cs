/*
 * Steps the stub engine frame by frame to check three things: a timed color fade that includes a
 * paused frame, which children get faders, and eased texture opacity.
 */
using UnityEngine;
using Xunit;

public class FaderTests {

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void FadeTransform(bool revert) {
		var red = new Color(1, 0, 0, 1);
		var renderer = new GameObject().AddComponent<Renderer>();
		var fade = FadeColor.FadeTransform(renderer.transform, 1f, Color.white, red);
		fade.revertColor = fade.disableRenderer = revert;
		Engine.Frame(0.5f);
		// A zero timeScale makes deltaTime zero, so this frame adds no time.
		Time.timeScale = 0;
		Engine.Frame(1);
		Time.timeScale = 1;
		Engine.Frame(0.5f);
		// White lerped halfway to red gives (1, 0.5, 0.5, 1).
		Assert.Equal(new Color(1, 0.5f, 0.5f, 1), renderer.material.color);
		Engine.Frame(0.5f);
		Assert.Null(renderer.GetComponent<FadeColor>());
		Assert.Equal(revert ? Color.white : red, renderer.material.color);
		Assert.Equal(!revert, renderer.enabled);
	}

	[Fact]
	public void FadeChildren() {
		var parent = new GameObject().transform;
		new GameObject(parent).AddComponent<Renderer>();
		var inactive = new GameObject(parent) { activeInHierarchy = false }.AddComponent<Renderer>();
		var bare = new GameObject(parent);
		var last = new GameObject(parent).AddComponent<Renderer>();
		FadeColor.FadeChildren(parent, 1f, Color.white, Color.white, 0.5f);
		Assert.Equal(1.5f, last.GetComponent<FadeColor>().length);
		Assert.Null(inactive.GetComponent<FadeColor>());
		Assert.Null(bare.GetComponent<FadeColor>());
	}

	[Theory]
	[InlineData(true, true, 0.125f)]
	[InlineData(true, false, 0.0625f)]
	[InlineData(false, true, 0.4375f)]
	[InlineData(false, false, 0f)]
	public void TextureFaderEases(bool easeIn, bool easeOut, float opacity) {
		// The clock is static and earlier tests advance it, so it is reset first.
		Time.timeSinceLevelLoad = 0;
		var renderer = new GameObject().AddComponent<Renderer>();
		var fader = renderer.gameObject.AddComponent<TextureFader>();
		fader.easeIn = easeIn;
		fader.easeOut = easeOut;
		fader.easeType = EasingType.Quadratic;
		// A zero-length frame runs the queued Start calls.
		Engine.Frame(0);
		Engine.Frame(2.25f);
		// Quadratic curves at time 0.25 give these values: EaseIn 0.0625, EaseOut 1 - 0.75² =
		// 0.4375, and EaseInOut 0.5²/2 = 0.125.
		Assert.Equal(opacity, renderer.material.GetFloat("_Opacity"), 5);
	}
}

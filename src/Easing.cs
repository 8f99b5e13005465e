/*
 * Shapes a normalized time with a power curve whose exponent is the easing type's index plus one.
 * Ease-out mirrors ease-in, and ease-in-out joins two half-scaled halves.
 */
using System;

public enum EasingType { Linear, Quadratic, Cubic }

public static class Easing {

	public static float EaseIn(float time, EasingType ease) => MathF.Pow(time, (int)ease + 1);

	public static float EaseOut(float time, EasingType ease) => 1 - EaseIn(1 - time, ease);

	public static float EaseInOut(float time, EasingType ease) => time < 0.5f ? EaseIn(2 * time, ease) / 2 : 1 - EaseIn(2 - 2 * time, ease) / 2;
}

/*
 * Tweening curves.
 */
using UnityEngine;

/**
 * 缓动函数：t当前时间，b起始值，c变化量，d总时长
 */
public static class Easing
{
	public static float Linear(float t, float b, float c, float d)
	{
		return c * t / d + b;
	}

	public static float OutCubic(float t, float b, float c, float d)
	{
		// With t at half of d, t becomes -0.5 and the result is b + 0.875c. d must be nonzero.
		t = t / d - 1;
		return c * (t * t * t + 1) + b;
	}
}

/*
 * Evaluates a cubic Bezier curve in Bernstein form, so scripts can build it from four points and
 * sample any position along it by a t between 0 and 1.
 */
using UnityEngine;
using SLua;

/// <summary>
/// 三次贝塞尔曲线，p0起点，p3终点，p1、p2控制点
/// </summary>
[CustomLuaClass]
public class Bezier
{
	public Vector3 p0;
	public Vector3 p1;
	public Vector3 p2;
	public Vector3 p3;
	public float ti;

	public Bezier(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3)
	{
		p0 = v0;
		p1 = v1;
		p2 = v2;
		p3 = v3;
	}

	// t从0到1
	public Vector3 GetPointAtTime(float t)
	{
		float u = 1f - t;
		return p0 * (u * u * u) + p1 * (3f * u * u * t) + p2 * (3f * u * t * t) + p3 * (t * t * t);
	}
}

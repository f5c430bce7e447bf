/*
 * Catmull-Rom spline over a point array whose first and last points act only as control points, so
 * the curve runs from pts[1] to pts[length-2]. Interp maps a global t in [0,1] to one section and
 * a local u in [0,1], then evaluates the cubic. Velocity returns the derivative of that cubic with
 * respect to u. It is not scaled by the section count. Both methods need length of at least 4.
 */
using UnityEngine;
using System;

[Serializable]
public class CRSpline
{
	public Vector3[] pts;
	public int length;

	/// <summary>
	/// Allocates an array of the same size and copies the passed points into it.
	/// </summary>
	public CRSpline(ref Vector3[] pts)
	{
		this.pts = new Vector3[pts.Length];
		Array.Copy(pts, this.pts, pts.Length);
		length = pts.Length;
	}

	/// <summary>
	/// Keeps the caller's array itself rather than a copy, so later edits to it reshape the curve;
	/// length may be smaller than the array.
	/// </summary>
	public CRSpline(ref Vector3[] pts, int length)
	{
		this.pts = pts;
		this.length = length;
	}

	public Vector3 Interp(float t)
	{
		int numSections = length - 3;
		// The Min keeps t = 1 on the last section with u = 1 instead of indexing past the end;
		// e.g. length 6 gives 3 sections, and t = 0.5 gives currPt 1 and u 0.5, using pts[1..4].
		int currPt = Mathf.Min(Mathf.FloorToInt(t * numSections), numSections - 1);
		float u = t * numSections - currPt;
		Vector3 p0 = pts[currPt];
		Vector3 p1 = pts[currPt + 1];
		Vector3 p2 = pts[currPt + 2];
		Vector3 p3 = pts[currPt + 3];
		return 0.5f * ((-p0 + 3f * p1 - 3f * p2 + p3) * (u * u * u)
			+ (2f * p0 - 5f * p1 + 4f * p2 - p3) * (u * u)
			+ (-p0 + p2) * u
			+ 2f * p1);
	}

	public Vector3 Velocity(float t)
	{
		int numSections = length - 3;
		int currPt = Mathf.Min(Mathf.FloorToInt(t * numSections), numSections - 1);
		float u = t * numSections - currPt;
		Vector3 p0 = pts[currPt];
		Vector3 p1 = pts[currPt + 1];
		Vector3 p2 = pts[currPt + 2];
		Vector3 p3 = pts[currPt + 3];
		return 1.5f * (-p0 + 3f * p1 - 3f * p2 + p3) * (u * u)
			+ (2f * p0 - 5f * p1 + 4f * p2 - p3) * u
			+ 0.5f * p2 - 0.5f * p0;
	}
}

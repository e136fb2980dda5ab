/*
 * Plain holder for movement data keyed by uid. setData fills uid, position and action name and
 * leaves dis, speed and horseSpeed unchanged.
 */
using UnityEngine;
using System;

public class dataMove
{
	public string uid;
	public float dis;
	public Vector3 pos;
	public float speed;
	public float horseSpeed;
	public String actionName;

	public void setData(string pUid, Vector3 pPos, String pAction)
	{
		uid = pUid;
		pos = pPos;
		actionName = pAction;
	}
}

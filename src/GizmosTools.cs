/*
 * Outlines a circle, a cylinder and a capsule with line segments through Unity's Gizmos API. The
 * cylinder and capsule reuse DrawCircle for their horizontal rings and then add vertical edges or
 * side profiles.
 */
using UnityEngine;

public class GizmosTools  {
	
	//画圆
	public static void DrawCircle(Vector3 center, float radius){
		
		float _x = 0;
		float _y = 0;
		// The circle lies in the horizontal XZ plane and starts at +Z. Angle i maps to (r·sin i,
		// 0, r·cos i), so i = 90 gives center + (r, 0, 0). Running i through 360 inclusive returns
		// to the start and closes the ring; the i = 0 segment has zero length.
		Vector3 _firstLoc = new Vector3(0,0,radius) + center;
		Vector3 _tempLoc = Vector3.zero + center;
		
		for (int i = 0; i <= 360; i++) {
			_x = radius * Mathf.Sin(Mathf.Deg2Rad * i);
			_y = radius * Mathf.Cos(Mathf.Deg2Rad * i);
			_tempLoc = center + new Vector3(_x, 0, _y);
			Gizmos.DrawLine(_firstLoc, _tempLoc);
			_firstLoc = _tempLoc;
		}
	}

	//画圆柱
	public static void DrawCylinder(Vector3 center, float radius, float height){
		// The rings sit half the height above and below center; for example, height 2 puts them at
		// y +1 and −1.
		Vector3 _upCenter = center + height*Vector3.up/2;
		Vector3 _downCenter = center - height*Vector3.up/2;
		Vector3 _preLoc = Vector3.forward*radius;
		Vector3 _nextLoc = Vector3.right*radius;
		DrawCircle(_upCenter, radius);
		DrawCircle(_downCenter, radius);
		// Four vertical edges join the rings at ±Z and ±X.
		Gizmos.DrawLine(_preLoc+_upCenter, _preLoc+_downCenter);
		Gizmos.DrawLine(-_preLoc+_upCenter, -_preLoc+_downCenter);
		Gizmos.DrawLine(_nextLoc+_upCenter, _nextLoc+_downCenter);
		Gizmos.DrawLine(-_nextLoc+_upCenter, -_nextLoc+_downCenter);
	}

	//画胶囊
	public static void DrawCapsule(Vector3 center, float radius, float height){
		// Removing both end caps leaves the distance between the two hemisphere centres; for
		// example, height 4 and radius 1 put them at ±1 about center.
		height = height - radius*2;
		Vector3 _upCenter = center + height*Vector3.up/2;
		Vector3 _downCenter = center - height*Vector3.up/2;
		
		DrawCircle(_upCenter, radius);
		DrawCircle(_downCenter, radius);
		
		
		float _x = 0;
		float _y = 0;
		Vector3 _firstLoc = new Vector3(0,0,radius) + _upCenter;
		Vector3 _tempLoc = Vector3.zero + _upCenter;
		// Traces a vertical profile in the YZ plane: i 0–180 draws the upper half-circle round the
		// top centre and 181–360 the lower half round the bottom centre. The jumps at 180→181 and
		// 360→361 draw the two straight sides, and i = 361 returns to the top centre to close the
		// outline.
		for (int i = 0; i <= 361; i++) {
			_x = radius * Mathf.Sin(Mathf.Deg2Rad * i);
			_y = radius * Mathf.Cos(Mathf.Deg2Rad * i);
			if(i > 180 && i < 361){
				_tempLoc = _downCenter + new Vector3(0, _x, _y);
			}else{
				_tempLoc = _upCenter + new Vector3(0, _x, _y);
			}
			
			Gizmos.DrawLine(_firstLoc, _tempLoc);
			_firstLoc = _tempLoc;
		}
		
		
		
		// Same profile turned into the XY plane, starting at +X.
		_firstLoc = new Vector3(radius,0,0) + _upCenter;
		_tempLoc = Vector3.zero + _upCenter;
		for (int i = 0; i <= 361; i++) {
			_x = radius * Mathf.Sin(Mathf.Deg2Rad * i);
			_y = radius * Mathf.Cos(Mathf.Deg2Rad * i);
			if(i > 180 && i < 361){
				_tempLoc = _downCenter + new Vector3(_y, _x, 0);
			}else{
				_tempLoc = _upCenter + new Vector3(_y, _x, 0);
			}
			
			Gizmos.DrawLine(_firstLoc, _tempLoc);
			_firstLoc = _tempLoc;
		}
	}
}

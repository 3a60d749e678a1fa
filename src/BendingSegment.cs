/*
 * Serializable settings for one chain of transforms from firstTransform to lastTransform; public
 * tuning values show in the inspector, while internal working state is not serialized.
 */
using UnityEngine;

[System.Serializable]
public class BendingSegment {
	public Transform firstTransform;
	public Transform lastTransform;
	public float bendingMultiplier = 0.6f;
	
	public float maxAngleDifference = 30;
	public float thresholdAngleDifference=0;
	public float maxBendingAngle = 80;
	public float responsiveness = 5;
	
	internal float angleH = 0;
	internal float angleV = 0;

	internal Vector3 dirUp;

	internal Vector3 referenceLookDir;
	internal Vector3 referenceUpDir;
	
	internal int chainLength;

	internal Quaternion[] origRotations;
}

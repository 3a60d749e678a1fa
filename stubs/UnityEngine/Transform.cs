// Stand-in for the Unity engine (UnityEngine): Transform, without parents.
namespace UnityEngine
{
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt (Vector3 worldPosition) {
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 0f) rotation = Quaternion.LookRotation(direction);
		}

		// Moves along the object's own axes.
		public void Translate (Vector3 translation) {
			position += rotation * translation;
		}
	}
}

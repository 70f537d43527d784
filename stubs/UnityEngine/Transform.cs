// Stands in for the Unity engine: an object's place, facing and parent.
using System;

namespace UnityEngine {

	public class Transform : Component {
		Vector3 local;
		public Transform parent;
		public Vector3 eulerAngles;

		public Vector3 localPosition { get => local; set => local = value; }

		/// <summary>A child moves with its parent: its position is the parent's plus its localPosition.</summary>
		public Vector3 position {
			get => parent == null ? local : Sum(parent.position, local, 1);
			set => local = parent == null ? value : Sum(value, parent.position, -1);
		}

		public void Translate(float x, float y, float z) {
			position = Sum(position, TransformDirection(new Vector3(x, y, z)), 1);
		}

		/// <summary>Turns a direction by the object's angle about the vertical axis, the only axis the scripts turn.</summary>
		public Vector3 TransformDirection(Vector3 direction) {
			double angle = eulerAngles.y * Math.PI / 180;
			return new Vector3((float)(direction.x * Math.Cos(angle) + direction.z * Math.Sin(angle)), direction.y,
				(float)(direction.z * Math.Cos(angle) - direction.x * Math.Sin(angle)));
		}

		internal static Vector3 Sum(Vector3 a, Vector3 b, float k) => new Vector3(a.x + k * b.x, a.y + k * b.y, a.z + k * b.z);
	}
}

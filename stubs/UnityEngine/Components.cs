// Stand-in for Unity's built-in components (Renderer, GUIText, GUITexture, TextMesh, Camera,
// BoxCollider, Rigidbody), blank textures and materials, and Physics.Raycast on box colliders.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string propertyName, float value) { floats[propertyName] = value; }
		public float GetFloat(string propertyName) { return floats.ContainsKey(propertyName) ? floats[propertyName] : 0f; }

		internal Material Copy() { var m = new Material(); m.floats = new Dictionary<string, float>(floats); return m; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material m_material = new Material();

		public Material material { get { return m_material; } set { m_material = value; } }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public bool enabled = true;

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			Vector3 sa = transform.localScale, sb = other.transform.localScale;
			return System.Math.Abs(a.x - b.x) * 2 < System.Math.Abs(sa.x) + System.Math.Abs(sb.x)
				&& System.Math.Abs(a.y - b.y) * 2 < System.Math.Abs(sa.y) + System.Math.Abs(sb.y)
				&& System.Math.Abs(a.z - b.z) * 2 < System.Math.Abs(sa.z) + System.Math.Abs(sb.z);
		}

		// Slab test of the ray against the axis-aligned box; the distance to the entry point, or -1.
		internal float Intersect(Ray ray)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] dir = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] centre = { transform.position.x, transform.position.y, transform.position.z };
			float[] half = { System.Math.Abs(transform.localScale.x) / 2, System.Math.Abs(transform.localScale.y) / 2, System.Math.Abs(transform.localScale.z) / 2 };
			for (int i = 0; i < 3; i++)
			{
				float min = centre[i] - half[i], max = centre[i] + half[i];
				if (System.Math.Abs(dir[i]) < 1e-7f)
				{
					if (origin[i] < min || origin[i] > max) return -1;
					continue;
				}
				float t1 = (min - origin[i]) / dir[i], t2 = (max - origin[i]) / dir[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			if (near > far || far < 0) return -1;
			return System.Math.Max(near, 0);
		}
	}

	public class BoxCollider : Collider { }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			float x = (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect;
			float y = (position.y / Screen.height - 0.5f) * 2 * orthographicSize;
			Quaternion r = transform.rotation;
			Vector3 origin = transform.position + r * new Vector3(x, 0, 0) + r * new Vector3(0, y, 0);
			return new Ray(origin, r * new Vector3(0, 0, 1));
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float nearest = distance;
			bool found = false;
			foreach (Collider c in Host.Colliders())
			{
				float t = c.Intersect(ray);
				if (t >= 0 && t <= nearest)
				{
					nearest = t;
					found = true;
					hitInfo.point = ray.origin + ray.direction * t;
					hitInfo.collider = c;
				}
			}
			return found;
		}
	}
}

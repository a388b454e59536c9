// Stand-in for the Unity engine (namespace UnityEngine): only the members that the game's scripts
// and the example call. Nothing is drawn and no sound is played; objects, messages, transforms,
// the simple physics, GUI buttons and input are real. Engine.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude => (float)Math.Sqrt(x * x + y * y);
		public void Normalize() { float m = magnitude; if (m > 0f) { x /= m; y /= m; } }
		public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0f, 0f, 1f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public static Vector3 down => new Vector3(0f, -1f, 0f);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => "(" + Engine.Format(x) + ", " + Engine.Format(y) + ", " + Engine.Format(z) + ")";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		// Unity's order: z first, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => Axis(0, y) * Axis(1, x) * Axis(2, z);

		static Quaternion Axis(int axis, float degrees)
		{
			double h = degrees * Math.PI / 360.0;
			float s = (float)Math.Sin(h), c = (float)Math.Cos(h);
			return axis == 0 ? new Quaternion(0f, s, 0f, c) : axis == 1 ? new Quaternion(s, 0f, 0f, c) : new Quaternion(0f, 0f, s, c);
		}

		public Vector3 eulerAngles => new Vector3(
			Degrees(Math.Asin(Math.Clamp(2.0 * (w * x - y * z), -1.0, 1.0))),
			Degrees(Math.Atan2(2.0 * (w * y + x * z), 1.0 - 2.0 * (x * x + y * y))),
			Degrees(Math.Atan2(2.0 * (w * z + x * y), 1.0 - 2.0 * (x * x + z * z))));

		static float Degrees(double radians) => (float)((radians * 180.0 / Math.PI + 360.0) % 360.0);

		public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		// Turns forward (+z) toward the direction, with no roll.
		public static Quaternion LookRotation(Vector3 d) => Euler(
			(float)(-Math.Asin(d.y / d.magnitude) * 180.0 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180.0 / Math.PI), 0f);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2f;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => "(" + Engine.Format(x) + ", " + Engine.Format(y) + ", " + Engine.Format(width) + ", " + Engine.Format(height) + ")";
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Object
	{
		public string name;

		internal bool removed;

		// A removed object compares equal to null, as in Unity.
		static bool Gone(Object o) => (object)o == null || o.removed;
		public static bool operator ==(Object a, Object b) => Gone(a) ? Gone(b) : !Gone(b) && ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		internal Object Copy() => (Object)MemberwiseClone();

		// Copies the object with its components and children into the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Removes an object or one component at the end of this frame, or after t seconds.
		public static void Destroy(Object obj, float t = 0f)
		{
			if (!Gone(obj))
			{
				Engine.removals.Add((obj, Engine.frame + (int)Math.Round(t * 60f)));
			}
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			foreach (Type type in components)
			{
				AddComponent(type);
			}
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag };
			foreach (Component component in components)
			{
				Component c = (Component)component.Copy();
				c.gameObject = copy;
				if (c is MonoBehaviour b)
				{
					b.started = false;
				}
				copy.components.Add(c);
			}
			copy.transform.local = transform.local;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			copy.transform.parentTransform = parent;
			parent?.children.Add(copy.transform);
			Engine.objects.Add(copy);
			foreach (Transform child in transform.children)
			{
				child.gameObject.Clone(copy.transform);
			}
			return copy;
		}

		public GameObject gameObject => this;
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Collider collider => GetComponent<Collider>();
		public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true);

		/// <summary>
		/// Matches the exact name only; Unity's GameObject.Find also reads a name with slashes as a
		/// path through the hierarchy, and it skips inactive objects.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component GetComponent(string type) => gameObject.components.FirstOrDefault(c => c.GetType().Name == type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() where T : Component => gameObject.GetComponents<T>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Collider2D collider2D => GetComponent<Collider2D>();
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		internal Vector3 local;
		internal Quaternion localRotation = Quaternion.identity;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get => parentTransform == null ? local : parentTransform.position + parentTransform.rotation * local;
			set => local = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		// A new parent keeps the world position and rotation.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform GetChild(int index) => children[index];
		public void Translate(Vector3 v) => position += rotation * v;
		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public void AddRelativeForce(Vector3 force) => velocity += transform.rotation * force * Engine.dt;
	}

	public class Rigidbody2D : Component
	{
		public float mass = 1f;
		public Vector2 velocity;
		public float angularVelocity;
		public void AddForce(Vector2 force) => velocity += force * (Engine.dt / mass);
		public void AddTorque(float torque) => angularVelocity += torque * Engine.dt / mass;
	}

	public class Collider : Behaviour
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public Collider2D collider;
		public Rigidbody2D rigidbody;
		public ContactPoint2D[] contacts;
	}

	public struct ContactPoint2D
	{
		public Vector2 point;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Font : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() => PlayClipAtPoint(clip, transform.position);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.output("sound " + clip.name);
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		// The object's x and y are a point of the screen from 0 to 1, the inset is in pixels.
		public Rect GetScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		public Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name] => states.GetValueOrDefault(name);
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class TerrainData
	{
		public Vector3 size;
	}

	public class Terrain : Behaviour
	{
		public TerrainData terrainData = new TerrainData();
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		/// <summary>
		/// Treats every camera as orthographic, ignores its rotation and passes z through; Unity
		/// uses the camera's actual projection and orientation.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float height = orthographicSize * 2f, width = height * Screen.width / Screen.height;
			return transform.position + new Vector3((p.x / Screen.width - 0.5f) * width, (p.y / Screen.height - 0.5f) * height, p.z);
		}
	}

	public enum ScreenOrientation
	{
		LandscapeLeft
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 in this stub; Unity reports the actual screen or window size.
		/// </summary>
		public static int width = 1280, height = 720;
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.level = name;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		/// <summary>
		/// Values live only in memory for this run; Unity's PlayerPrefs are saved between runs.
		/// </summary>
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		/// <summary>
		/// Never reaches 1 here, while Unity's Random.value can return 1.
		/// </summary>
		public static float value => (float)generator.NextDouble();
		public static float Range(float min, float max) => min + value * (max - min);
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.output(message.ToString());
		public static void LogError(object message) => Engine.output("error: " + message);
	}

	public enum TouchPhase
	{
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static int touchCount => Engine.touch == null ? 0 : 1;
		/// <summary>
		/// Ignores the index and always reports a touch that has just ended at the tapped point;
		/// Unity returns the touch at that index with its actual phase.
		/// </summary>
		public static Touch GetTouch(int index) => new Touch { phase = TouchPhase.Ended, position = Engine.touch.Value };
		public static bool GetKeyUp(string name) => name == Engine.key;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyle(string name) { }
	}

	public class GUISkin
	{
		public Font font;
		public GUIStyle window = new GUIStyle("window");
	}

	public class GUILayoutOption
	{
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		// The first button drawn under a tap returns true and uses the tap up.
		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			Engine.Draw("button", text, rect);
			if (Engine.guiTap is Vector2 tap && rect.Contains(tap))
			{
				Engine.guiTap = null;
				return true;
			}
			return false;
		}

		public static void DrawTexture(Rect rect, Texture image) => Engine.Draw("texture", image.name, rect);
	}

	public static class GUILayout
	{
		static Rect area;

		public static void BeginArea(Rect rect, string text, GUIStyle style)
		{
			area = rect;
			Engine.Draw("window", text, rect);
		}

		public static void TextArea(string text, GUILayoutOption[] options) => Engine.Draw("text area", text, area);
		public static void EndArea() { }
	}
}

// Stand-in for Unity's player loop: holds the scene, runs one frame at a time (1/60 s) and passes
// taps, keys and collisions in, as the engine would. The example and the tests drive it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float dt = 1f / 60f;

		// The scene's objects, children included; a prefab is an object kept out of this list.
		public static List<GameObject> objects = new List<GameObject>();

		// Frames run since the scene was loaded.
		public static int frame;

		// What OnGUI drew in the last frame: kind, text and rect.
		public static List<string> drawn = new List<string>();

		// Where sounds, banners, levels and Debug lines go.
		public static Action<string> output = Console.WriteLine;

		// Builds a scene by name; false when it is not part of this project.
		public static Func<string, bool> scenes;

		// Set when a level that is not built was asked for.
		public static bool ended;

		internal static List<(Object obj, int frame)> removals = new List<(Object, int)>();
		internal static string level;
		internal static string key;
		internal static Vector2? touch;
		internal static Vector2? guiTap;

		public static void Load(string name)
		{
			output("level " + name);
			objects.Clear();
			removals.Clear();
			drawn.Clear();
			frame = 0;
			if (!scenes(name))
			{
				output("level " + name + " is not part of this project");
				ended = true;
			}
		}

		// One frame, with a tap at a screen point (bottom left origin) or a key released.
		public static void Frame(Vector2? tap = null, string releasedKey = null)
		{
			touch = tap;
			key = releasedKey;
			guiTap = tap == null ? null : new Vector2(tap.Value.x, Screen.height - tap.Value.y);
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start", null);
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started && b.enabled))
			{
				Call(b, "Update", null);
			}
			foreach (GameObject o in objects.ToList())
			{
				Rigidbody body = o.rigidbody;
				if (body != null)
				{
					if (body.useGravity)
					{
						body.velocity += Physics.gravity * dt;
					}
					o.transform.position += body.velocity * dt;
				}
				Rigidbody2D body2D = o.rigidbody2D;
				if (body2D != null)
				{
					o.transform.position += (Vector3)(body2D.velocity * dt);
					o.transform.Rotate(new Vector3(0f, 0f, body2D.angularVelocity * dt));
				}
			}
			drawn.Clear();
			foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled))
			{
				Call(b, "OnGUI", null);
			}
			foreach (var due in removals.Where(r => r.frame <= frame).ToList())
			{
				removals.Remove(due);
				Remove(due.obj);
			}
			touch = null;
			key = null;
			frame++;
			if (level != null)
			{
				string next = level;
				level = null;
				Load(next);
			}
		}

		// A collision between two objects: each one with an enabled collider hears of the other.
		public static void Hit(GameObject a, GameObject b)
		{
			Collide(a, b);
			Collide(b, a);
		}

		static void Collide(GameObject self, GameObject other)
		{
			if (self.collider != null && self.collider.enabled)
			{
				Send(self, "OnCollisionEnter", new Collision { gameObject = other }, false);
			}
			Collider2D collider2D = self.GetComponent<Collider2D>();
			if (collider2D != null && collider2D.enabled)
			{
				ContactPoint2D[] contacts = { new ContactPoint2D { point = other.transform.position } };
				Send(self, "OnCollisionEnter2D", new Collision2D { gameObject = other, collider = other.GetComponent<Collider2D>(), rigidbody = other.rigidbody2D, contacts = contacts }, false);
			}
		}

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		// Calls the method on every behaviour of the object: with the value where it takes one
		// parameter, without it where it takes none.
		internal static void Send(GameObject target, string methodName, object value, bool requireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
			{
				received |= Call(b, methodName, value);
			}
			if (!received && requireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		static bool Call(MonoBehaviour b, string methodName, object value)
		{
			MethodInfo method = b.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
			if (method == null)
			{
				return false;
			}
			try
			{
				method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (Exception e)
			{
				// As in Unity, a script's exception is logged and the frame goes on.
				Exception cause = e.InnerException ?? e;
				Debug.LogError(cause.GetType().Name + ": " + cause.Message);
			}
			return true;
		}

		static void Remove(Object obj)
		{
			if (obj.removed)
			{
				return;
			}
			obj.removed = true;
			if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
			}
			else if (obj is GameObject o)
			{
				objects.Remove(o);
				o.transform.parentTransform?.children.Remove(o.transform);
				foreach (Transform child in o.transform.children.ToList())
				{
					Remove(child.gameObject);
				}
			}
		}

		internal static void Draw(string kind, string text, Rect rect) => drawn.Add(kind + " \"" + text + "\" " + rect);

		internal static string Format(float f) => f.ToString("0.##", CultureInfo.InvariantCulture);
	}
}

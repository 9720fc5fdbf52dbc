// Stand-in for the Unity engine (UnityEngine), which is not on these machines: only the members
// that the game's code and its host call. There is no renderer and no scene file: objects live
// in memory, FindChild and GetChild make a missing child, GetComponent adds a missing component,
// and time passes only when the host (UnityHost) lets it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public override string ToString()
		{
			return name;
		}
	}

	public class Sprite : Object { }
	public class Texture2D : Object { }
	public class AudioClip : Object { }

	public class TextAsset : Object
	{
		public string text;

		public TextAsset() { }

		public TextAsset(string text)
		{
			this.text = text;
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(RectTransform));
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// With no scene file, a component the code asks for is added on first use.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault() ?? AddComponent<T>();
		}

		public IEnumerable<Component> Components { get { return components; } }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);

		public int childCount { get { return children.Count; } }

		/// <summary>
		/// The child by that name, made when the scene has none yet.
		/// </summary>
		public Transform FindChild(string childName)
		{
			Transform child = children.FirstOrDefault(c => c.name == childName);
			if (child == null)
			{
				child = new GameObject(childName).transform;
				children.Add(child);
			}
			return child;
		}

		/// <summary>
		/// The child at that index, made (with those before it) when missing.
		/// </summary>
		public Transform GetChild(int index)
		{
			while (children.Count <= index)
			{
				FindChild(children.Count.ToString());
			}
			return children[index];
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta = new Vector2(100, 40);
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs the method of that name on this object once the host has let the time pass.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Clock.Schedule(this, methodName, time);
		}

		/// <summary>
		/// Whether a call of that name on this object is still waiting on the clock.
		/// </summary>
		public bool IsInvoking(string methodName)
		{
			return Clock.IsPending(this, methodName);
		}
	}

	/// <summary>
	/// The host's clock: Invoke'd calls wait here until Advance lets their time pass.
	/// </summary>
	public static class Clock
	{
		class Call
		{
			public float due;
			public MonoBehaviour target;
			public string method;
		}

		static readonly List<Call> pending = new List<Call>();
		public static float Now { get; private set; }

		public static void Reset()
		{
			pending.Clear();
			Now = 0;
		}

		public static void Schedule(MonoBehaviour target, string method, float delay)
		{
			pending.Add(new Call { due = Now + delay, target = target, method = method });
		}

		public static bool IsPending(MonoBehaviour target, string method)
		{
			return pending.Any(c => c.target == target && c.method == method);
		}

		public static void Advance(float seconds)
		{
			float end = Now + seconds;
			Call next;
			while ((next = pending.Where(c => c.due <= end).OrderBy(c => c.due).FirstOrDefault()) != null)
			{
				pending.Remove(next);
				Now = next.due;
				MethodInfo method = next.target.GetType().GetMethod(next.method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null)
				{
					Debug.Log("Trying to Invoke method: " + next.target.GetType().Name + "." + next.method + " couldn't be called.");
					continue;
				}
				method.Invoke(next.target, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			Now = end;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		/// <summary>
		/// What this source played, in order.
		/// </summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play()
		{
			played.Add(clip);
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			played.Add(oneShot);
		}
	}

	public class AudioListener : Behaviour { }
	public class Animator : Behaviour { }

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }

		public static implicit operator Color(Color32 c)
		{
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}

		/// <summary>
		/// As #rrggbb, with the alpha added when it is not opaque.
		/// </summary>
		public override string ToString()
		{
			Func<float, string> hex = v => ((int)Math.Round(v * 255)).ToString("x2");
			return "#" + hex(r) + hex(g) + hex(b) + (a < 1 ? hex(a) : "");
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		/// <summary>
		/// The folder named by the GAME_DATA_DIR setting, else "gamedata" in the working folder.
		/// </summary>
		public static string persistentDataPath
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				folder = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "gamedata" : folder);
				Directory.CreateDirectory(folder);
				return folder;
			}
		}
	}

	/// <summary>
	/// Whole-number preferences kept as key=value lines in playerprefs.txt in persistentDataPath,
	/// so a second start sees what the first saved.
	/// </summary>
	public static class PlayerPrefs
	{
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if (File.Exists(FilePath))
			{
				foreach (string line in File.ReadAllLines(FilePath))
				{
					int split = line.LastIndexOf('=');
					prefs[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
				}
			}
			return prefs;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>
		/// A whole number from min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}
}

// The host: plays Unity's part for the example and the tests, in place of the engine and its
// scene file. It builds the objects that XmlRead's public fields hold, calls Awake, OnEnable,
// Start and Update, clicks handlers, drags sliders, lets time pass, puts the pointer on the
// chart and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class UnityHost
{
	// Sprite arrays are filled with blank placeholders in the sizes the code indexes.
	static readonly Dictionary<string, int> SpriteCounts = new Dictionary<string, int>
	{
		{ "presidentCircles", 6 }, { "presidentCirclesDem", 6 }, { "presidentDebateImages", 12 },
		{ "presidentDebateBigImages", 12 }, { "DebatepopUpBG", 6 }, { "DebatepopUpBGRed", 6 }, { "partyicons", 21 },
	};

	public readonly XmlRead game;

	public UnityHost()
	{
		Clock.Reset();
		game = new GameObject("XmlRead").AddComponent<XmlRead>();
		Fill(game);
		game.eventQues = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "events.xml"))) { name = "events" };
		Wire(game.Debate1Slider, game.FactionSlider, game.OppSlider);
		Wire(game.Debate2Slider, game.Debate_Party, game.Debate_Public, game.Debate_Media, game.Debate_Foreign, game.Debate_Business, game.Debate_Staff);
		Wire(game.Debate3Slider, game.Debate_Opp1, game.Debate_Opp2, game.Debate_Opp3, game.Debate_Opp4, game.Debate_Opp5);
	}

	/// <summary>
	/// Gives each public field that holds a Unity object a fresh one; screens and popups (the
	/// GameObject fields) start hidden, and a field of type XmlRead is wired to the game.
	/// </summary>
	void Fill(MonoBehaviour behaviour)
	{
		foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			Type type = field.FieldType;
			if (type == typeof(XmlRead))
			{
				field.SetValue(behaviour, game);
			}
			else if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()))
			{
				Array existing = (Array)field.GetValue(behaviour);
				Array items = Array.CreateInstance(type.GetElementType(), existing != null ? existing.Length : SpriteCounts[field.Name]);
				for (int i = 0; i < items.Length; i++)
				{
					items.SetValue(Make(type.GetElementType(), field.Name + "[" + i + "]"), i);
				}
				field.SetValue(behaviour, items);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
			{
				field.SetValue(behaviour, Make(type, field.Name));
			}
		}
	}

	UnityEngine.Object Make(Type type, string name)
	{
		if (type == typeof(GameObject))
		{
			GameObject screen = new GameObject(name);
			screen.SetActive(false);
			return screen;
		}
		if (typeof(Transform).IsAssignableFrom(type))
		{
			return new GameObject(name).transform;
		}
		if (typeof(Component).IsAssignableFrom(type))
		{
			Component component = new GameObject(name).AddComponent(type);
			if (component is MonoBehaviour)
			{
				Fill((MonoBehaviour)component);
			}
			return component;
		}
		UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}

	/// <summary>
	/// The debate sliders run from 0 to 60 in whole numbers and call their handler on a change.
	/// </summary>
	static void Wire(Action<float> handler, params Slider[] sliders)
	{
		foreach (Slider slider in sliders)
		{
			slider.maxValue = 60;
			slider.wholeNumbers = true;
			slider.onValueChanged = handler;
		}
	}

	static void Call(object target, MethodInfo method, object[] args)
	{
		method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
	}

	void Call(string method)
	{
		Call(game, typeof(XmlRead).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public), null);
	}

	public void Start()
	{
		Call("Awake");
		Call("OnEnable");
		Call("Start");
		Frame();
	}

	public void Frame()
	{
		Call("Update");
	}

	/// <summary>
	/// Plays one step, then one frame: "Name" or "Name:ARG" clicks XmlRead's public handler,
	/// "FIELD=VALUE" drags that slider, "wait:SECONDS" lets time pass and "hover:ROW,COLUMN" puts
	/// the pointer on that point of the chart.
	/// </summary>
	public void Step(string step)
	{
		string[] parts = step.Split(new[] { ':' }, 2);
		int equals = step.IndexOf('=');
		if (equals > 0)
		{
			Slider slider = (Slider)typeof(XmlRead).GetField(step.Substring(0, equals)).GetValue(game);
			slider.value = float.Parse(step.Substring(equals + 1), CultureInfo.InvariantCulture);
		}
		else if (parts[0] == "wait")
		{
			Clock.Advance(float.Parse(parts[1], CultureInfo.InvariantCulture));
		}
		else if (parts[0] == "hover")
		{
			string[] point = parts[1].Split(',');
			game.lineChart.PointerOver(int.Parse(point[0]), int.Parse(point[1]));
		}
		else
		{
			MethodInfo handler = typeof(XmlRead).GetMethod(parts[0]);
			if (handler == null)
			{
				throw new ArgumentException("XmlRead has no public handler " + parts[0]);
			}
			object[] args = parts.Length > 1 ? new[] { Convert.ChangeType(parts[1], handler.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) } : null;
			Call(game, handler, args);
		}
		Frame();
	}

	/// <summary>
	/// Each active screen or popup with what lies under it, the hidden ones by name, then what
	/// each Text, Image, Button, Slider and AudioSource field shows.
	/// </summary>
	public string Screen()
	{
		StringBuilder screen = new StringBuilder();
		List<GameObject> screens = Fields<GameObject>(game).Select(f => f.Value).ToList();
		foreach (GameObject shown in screens.Where(s => s.activeSelf))
		{
			screen.AppendLine("[" + shown.name + "]");
			Describe(shown.transform, "  ", screen);
		}
		screen.AppendLine("hidden: " + string.Join(", ", screens.Where(s => !s.activeSelf).Select(s => s.name)));
		List<KeyValuePair<string, Component>> widgets = Fields<Component>(game).Concat(Fields<Component>(game.audiohandler)).ToList();
		foreach (KeyValuePair<string, Component> widget in widgets.Concat(game.opp_name.Select((t, i) => new KeyValuePair<string, Component>("opp_name[" + i + "]", t))))
		{
			// A blank text or image shows nothing, so it is left out.
			string shows = widget.Value is RectTransform ? (widget.Value.gameObject.activeSelf ? "shown" : "hidden") : Show(widget.Value);
			if (shows != null && shows != "\"\" #ffffff" && shows != "image #ffffff")
			{
				screen.AppendLine(widget.Key + ": " + shows);
			}
		}
		return screen.ToString();
	}

	static IEnumerable<KeyValuePair<string, T>> Fields<T>(MonoBehaviour behaviour) where T : class
	{
		return behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
			.Where(f => f.GetValue(behaviour) is T)
			.Select(f => new KeyValuePair<string, T>(f.Name, (T)f.GetValue(behaviour)));
	}

	/// <summary>
	/// One line a child; children that have none of their own are put on their parent's line.
	/// </summary>
	static void Describe(Transform parent, string indent, StringBuilder screen)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			List<Transform> below = Enumerable.Range(0, child.childCount).Select(child.GetChild).ToList();
			bool inline = below.All(b => b.childCount == 0);
			screen.Append(indent + Line(child));
			if (inline)
			{
				screen.Append(string.Concat(below.Select(b => " | " + Line(b))));
			}
			screen.AppendLine();
			if (!inline)
			{
				Describe(child, indent + "  ", screen);
			}
		}
	}

	static string Line(Transform item)
	{
		GameObject shown = item.gameObject;
		return shown.name + (shown.activeSelf ? "" : " (hidden)") + ": " + string.Join("; ", shown.Components.Select(Show).Where(s => s != null));
	}

	static string Show(Component component)
	{
		if (component is Text)
		{
			Text text = (Text)component;
			return "\"" + text.text.Replace("\n", "\\n") + "\" " + text.color;
		}
		if (component is Image)
		{
			Image image = (Image)component;
			return "image " + (image.sprite != null ? image.sprite.name + " " : "") + image.color;
		}
		if (component is Slider)
		{
			return "slider " + ((Slider)component).value;
		}
		if (component is Button)
		{
			Button button = (Button)component;
			return "button " + (button.interactable ? "on " : "off ") + button.colors.normalColor;
		}
		if (component is AudioSource)
		{
			return "played [" + string.Join(", ", ((AudioSource)component).played) + "]";
		}
		return null;
	}
}

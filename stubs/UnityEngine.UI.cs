// Stand-in for Unity's UI package (UnityEngine.UI): the widgets the game's code reads and
// writes, holding their state in memory so the host can print it.
using System;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public struct ColorBlock
	{
		public Color normalColor;
		public Color highlightedColor;
		public Color pressedColor;
		public Color disabledColor;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
		public ColorBlock colors = new ColorBlock { normalColor = Color.white, highlightedColor = Color.white, pressedColor = Color.white, disabledColor = Color.white };
	}

	public class Button : Selectable { }

	/// <summary>
	/// Keeps value within minValue and maxValue (whole numbers when wholeNumbers is set), and a
	/// change of value calls onValueChanged, the handler the scene wires to it.
	/// </summary>
	public class Slider : Selectable
	{
		public float minValue = 0;
		public float maxValue = 1;
		public bool wholeNumbers;
		public Action<float> onValueChanged;
		float current;

		public float value
		{
			get { return current; }
			set
			{
				float next = Math.Max(minValue, Math.Min(maxValue, value));
				if (wholeNumbers)
				{
					next = (float)Math.Round(next);
				}
				if (next == current)
				{
					return;
				}
				current = next;
				if (onValueChanged != null)
				{
					onValueChanged(current);
				}
			}
		}
	}
}

// Stand-in for the Unity engine's UI parts (no engine can be had here): nothing is drawn; each part
// keeps its value, with only the members the game's scripts use.
using System;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		float fill = 1;
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);

		// Clamped to 0..1, as in the engine.
		public float fillAmount
		{
			get => fill;
			set => fill = Math.Max(0, Math.Min(1, value));
		}
	}

	public class Button : Behaviour { }

	public class Scrollbar : Component
	{
		float position;
		internal ScrollRect rect;

		public float value
		{
			get => position;
			set
			{
				value = Math.Max(0, Math.Min(1, value));
				if (value == position) return;
				position = value;
				rect?.onValueChanged?.Invoke(new Vector2(value, 0));
			}
		}
	}

	public class ScrollRect : Component
	{
		Scrollbar bar;
		public Vector2 velocity;
		public Transform content;
		/// <summary>Raised when the horizontal position changes, from either the list or its scrollbar.</summary>
		public Action<Vector2> onValueChanged;

		public Scrollbar horizontalScrollbar
		{
			get => bar;
			set { bar = value; bar.rect = this; }
		}

		public float horizontalNormalizedPosition => bar.value;
	}
}

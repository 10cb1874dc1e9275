/*
 * Stand-in for Unity's UI parts (not Unity's code): text, image, button and slider, holding the
 * values that the scripts set, with nothing drawn.
 */
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public Image image { get { return GetComponent<Image>(); } }
	}

	public class Slider : Behaviour
	{
		float min = 0f, max = 1f, current;
		public float maxValue { get { return max; } set { max = value; this.value = current; } }
		// Kept within minValue and maxValue.
		public float value { get { return current; } set { current = System.Math.Clamp(value, min, max); } }
	}
}

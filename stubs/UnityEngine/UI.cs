// Stand-in for the Unity engine's UI components: nothing is drawn, so a changed text prints a line
// to the engine's log instead.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string shown;
		public Color color;

		public string text
		{
			get { return shown; }
			set
			{
				if (shown == value)
					return;
				shown = value;
				Engine.Print (gameObject.name + ": text \"" + value + "\"");
			}
		}
	}

	public class Image : Behaviour
	{
		public Color color;
	}

	public class LayoutElement : Behaviour
	{
		public float preferredHeight;
	}
}

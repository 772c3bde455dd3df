// Stand-in for Unity's UI components, which can't run here: only the members the game's scripts call. Not Unity.
namespace UnityEngine.UI
{
	public class Button : Component
	{
	}

	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Sprite sprite;
	}
}

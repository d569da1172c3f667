// Stand-in for Unity's UI package (not on any registry): the parts the screens set and read.
// Nothing is drawn.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
	}

	public class Button : MonoBehaviour
	{
	}
}

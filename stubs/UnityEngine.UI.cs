// Stand-in for Unity's UnityEngine.UI (the uGUI pieces the HUD and menus use). Nothing is drawn: the
// values are kept for the game and a run to read.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour { }

	public class CanvasGroup : Component {
		public float alpha = 1;
		public bool interactable = true;
	}
}

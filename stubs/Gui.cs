// Stand-in for Unity's immediate GUI, GUI elements and camera (GUI, GUIStyle, GUITexture, GUIText, Camera): only the
// members the scripts call. GUI rects run down from the top; a button is pressed when the mouse is released inside it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = "";
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		// What OnGUI drew on the last frame, for the host's show.
		public static readonly List<string> drawn = new List<string>();

		public static bool Button(Rect position, string text) { return Button(position, text, null); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("button", position, text, style);
			Vector2 mouse = matrix.Unapply(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
			return Input.GetButtonUp("Fire1") && position.Contains(mouse);
		}

		public static void Box(Rect position, string text, GUIStyle style) { Draw("box", position, text, style); }

		static void Draw(string kind, Rect position, string text, GUIStyle style)
		{
			if (position.width > 0 && position.height > 0)
				drawn.Add(kind + " \"" + (text != "" ? text : style?.name) + "\" at " + matrix.Apply(position));
		}
	}

	// Hit-tested against its pixel rect on the screen, from the bottom left like the mouse.
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) { return enabled && gameObject.activeInHierarchy && pixelInset.Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	// A perspective camera with a 60 degree vertical field of view.
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		Vector3 Direction(Vector3 p)
		{
			float h = (float)Math.Tan(Math.PI / 6);
			return transform.rotation * new Vector3((2 * p.x / Screen.width - 1) * h * Screen.width / Screen.height, (2 * p.y / Screen.height - 1) * h, 1);
		}

		public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, Direction(position)); }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + Direction(position) * position.z; }
	}
}

// Stand-in for Unity's Input (mouse as Fire1, keys, touches): only the members the scripts call. The host sets the state
// before each frame through Mouse, Key and Touch.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		static bool held, down, up;
		static GameObject pressed_on;
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keys_down = new HashSet<KeyCode>(), keys_up = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Length; } }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && down; }
		public static bool GetButtonUp(string buttonName) { return buttonName == "Fire1" && up; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys_down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keys_up.Contains(key); }

		// The host: the mouse's button 0 is pressed or not, at a screen pixel.
		public static void Mouse(Vector3 position, bool pressed)
		{
			mousePosition = position;
			down = pressed && !held;
			up = !pressed && held;
			held = pressed;
			if (down) pressed_on = Under(position);
		}

		public static void Key(KeyCode key, bool pressed)
		{
			if (pressed && keys.Add(key)) keys_down.Add(key);
			if (!pressed && keys.Remove(key)) keys_up.Add(key);
		}

		public static void Touch(Vector2 position, TouchPhase phase)
		{
			touches = new[] { new Touch { position = position, phase = phase } };
		}

		// What a press lands on, for OnMouseUp: a GUITexture, else the first collider under the pointer.
		static GameObject Under(Vector3 position)
		{
			GUITexture gui = Engine.objects.SelectMany(o => o.components.OfType<GUITexture>()).FirstOrDefault(g => g.HitTest(position));
			if (gui != null) return gui.gameObject;
			if (Camera.main == null) return null;
			Ray ray = Camera.main.ScreenPointToRay(position);
			RaycastHit hit;
			return Physics.Raycast(ray.origin, ray.direction, out hit) ? hit.collider.gameObject : null;
		}

		// The object the button went down on, on the frame it comes up.
		internal static GameObject Released() { return up ? pressed_on : null; }

		internal static void EndFrame()
		{
			down = up = false;
			keys_down.Clear();
			keys_up.Clear();
			touches = new Touch[0];
		}

		internal static void Release()
		{
			EndFrame();
			held = false;
			keys.Clear();
			pressed_on = null;
			mousePosition = Vector3.zero;
		}
	}
}

// Stand-in for the Unity engine (not the engine): input as the host hands it in. Positions are in
// engine coordinates (origin at the bottom-left of the screen), as in the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		None = 0,
		Return = 13,
		Escape = 27,
		Space = 32,
		Hash = 35,
		Asterisk = 42,
		Alpha0 = 48,
		Alpha1 = 49,
		Alpha2 = 50,
		Alpha3 = 51,
		Alpha4 = 52,
		Alpha5 = 53,
		Alpha6 = 54,
		Alpha7 = 55,
		Alpha8 = 56,
		Alpha9 = 57,
		Q = 113,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		F1 = 282,
		F2 = 283
	}

	public static class Input
	{
		static List<Touch> touches = new List<Touch>();
		static HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static bool mouseHeld, mouseDown, mouseUp;

		/// <summary>
		/// In Unity mousePosition and inputString are read-only properties; here they are plain
		/// fields the host writes.
		/// </summary>
		public static Vector3 mousePosition;
		public static string inputString = "";

		public static int touchCount
		{
			get { return touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetMouseButton(int button)
		{
			// Any button other than 0 gives false in this stub, while Unity also reports the right
			// and middle buttons.
			return button == 0 && mouseHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		// ---- Stand-in only: the host's side ----

		public static void setTouch(int fingerId, float x, float y, TouchPhase phase)
		{
			Touch t = new Touch();
			t.fingerId = fingerId;
			t.position = new Vector2(x, y);
			t.phase = phase;
			for (int i = 0; i < touches.Count; i++)
			{
				if (touches[i].fingerId == fingerId)
				{
					touches[i] = t;
					return;
				}
			}
			touches.Add(t);
		}

		public static void setMouse(float x, float y, bool press)
		{
			mousePosition = new Vector3(x, y, 0);
			if (press && !mouseHeld)
			{
				mouseDown = true;
			}
			if (!press && mouseHeld)
			{
				mouseUp = true;
			}
			mouseHeld = press;
		}

		public static void pressKey(KeyCode key)
		{
			if (!held.Contains(key))
			{
				down.Add(key);
			}
			held.Add(key);
		}

		public static void releaseKey(KeyCode key)
		{
			held.Remove(key);
		}

		/// <summary>After a frame: edges end, ended touches go, the others stand still.</summary>
		public static void endFrame()
		{
			down.Clear();
			mouseDown = false;
			mouseUp = false;
			inputString = "";
			for (int i = touches.Count - 1; i >= 0; i--)
			{
				Touch t = touches[i];
				if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
				{
					touches.RemoveAt(i);
				}
				else
				{
					t.phase = TouchPhase.Stationary;
					touches[i] = t;
				}
			}
		}

		public static void reset()
		{
			touches.Clear();
			held.Clear();
			down.Clear();
			mouseHeld = mouseDown = mouseUp = false;
			inputString = "";
		}
	}
}

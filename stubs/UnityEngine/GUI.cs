// Stand-in for the Unity engine (not the engine): immediate-mode GUI drawing, recorded into
// EngineFrame as one line per draw, in absolute screen coordinates (origin top-left, y down):
//   image <texture path> src <x y w h> dst <x y w h> flip <none|x|y|xy> rot <degrees> color <rrggbb>
//   fill <x y w h> color <rrggbb>
//   text "<text>" <x y> font <style name> color <rrggbb>
//   sound <clip name> volume <v>          (AudioSource.PlayClipAtPoint)
// src is the part of the texture shown, in texture pixels from its top-left. dst is where it lands
// on screen after BeginGroup offsets and GUI.matrix, cut to the group's clip. flip mirrors the
// content inside the rect, then rot turns it clockwise. Draws that the clip hides are not recorded.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float xMax
		{
			get { return x + width; }
		}

		public float yMax
		{
			get { return y + height; }
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public static Color white
		{
			get { return new Color(1f, 1f, 1f, 1f); }
		}
	}

	/// <summary>Only the 2D part the GUI uses: x' = m00 x + m01 y + m03, y' = m10 x + m11 y + m13.</summary>
	public struct Matrix4x4
	{
		public float m00, m01, m03, m10, m11, m13;

		public static Matrix4x4 identity
		{
			get
			{
				Matrix4x4 m = new Matrix4x4();
				m.m00 = 1f;
				m.m11 = 1f;
				return m;
			}
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			Matrix4x4 m = new Matrix4x4();
			m.m00 = a.m00 * b.m00 + a.m01 * b.m10;
			m.m01 = a.m00 * b.m01 + a.m01 * b.m11;
			m.m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m03;
			m.m10 = a.m10 * b.m00 + a.m11 * b.m10;
			m.m11 = a.m10 * b.m01 + a.m11 * b.m11;
			m.m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m13;
			return m;
		}

		public Vector3 MultiplyPoint(Vector3 p)
		{
			return new Vector3(m00 * p.x + m01 * p.y + m03, m10 * p.x + m11 * p.y + m13, p.z);
		}

		public Matrix4x4 inverse
		{
			get
			{
				float det = m00 * m11 - m01 * m10;
				Matrix4x4 m = new Matrix4x4();
				m.m00 = m11 / det;
				m.m01 = -m01 / det;
				m.m10 = -m10 / det;
				m.m11 = m00 / det;
				m.m03 = -(m.m00 * m03 + m.m01 * m13);
				m.m13 = -(m.m10 * m03 + m.m11 * m13);
				return m;
			}
		}
	}

	public class GUIContent
	{
		public string text;

		public GUIContent(string text)
		{
			this.text = text;
		}
	}

	public class GUIStyleState
	{
		public Color textColor = Color.white;
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize = 10;
		public GUIStyleState normal = new GUIStyleState();

		/// <summary>Stand-in metric: each character is fontSize / 2 + 1 px wide, a line is fontSize + 2 px tall;
		/// the widest line gives the width.</summary>
		public Vector2 CalcSize(GUIContent content)
		{
			string[] lines = content.text.Split('\n');
			int n = 0;
			for (int i = 0; i < lines.Length; i++)
			{
				n = Math.Max(n, lines[i].Length);
			}
			return new Vector2(n * (fontSize / 2 + 1), lines.Length * (fontSize + 2));
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			float px = pivotPoint.x + GUI.groupX;
			float py = pivotPoint.y + GUI.groupY;
			float c = (float)Math.Cos(angle * Math.PI / 180.0);
			float s = (float)Math.Sin(angle * Math.PI / 180.0);
			Matrix4x4 r = Matrix4x4.identity;
			r.m00 = c;
			r.m01 = -s;
			r.m10 = s;
			r.m11 = c;
			r.m03 = px - c * px + s * py;
			r.m13 = py - s * px - c * py;
			GUI.matrix = r * GUI.matrix;
		}
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		// Stand-in only: the absolute offset of the innermost open group, the clips of the open groups
		// and the offsets to go back to.
		internal static float groupX, groupY;
		static Stack<Rect> clips = new Stack<Rect>();
		static Stack<Vector2> offsets = new Stack<Vector2>();

		public static void BeginGroup(Rect position)
		{
			Rect r = new Rect(position.x + groupX, position.y + groupY, position.width, position.height);
			clips.Push(intersect(r, groupClip()));
			offsets.Push(new Vector2(groupX, groupY));
			groupX = r.x;
			groupY = r.y;
		}

		public static void EndGroup()
		{
			clips.Pop();
			Vector2 o = offsets.Pop();
			groupX = o.x;
			groupY = o.y;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			DrawTextureWithTexCoords(position, image, new Rect(0f, 0f, 1f, 1f));
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords)
		{
			Rect a = new Rect(position.x + groupX, position.y + groupY, position.width, position.height);
			Rect v = intersect(bounds(a, matrix), groupClip());
			if (v.width <= 0f || v.height <= 0f)
			{
				return;
			}
			if (image == Texture2D.whiteTexture)
			{
				EngineFrame.record("fill " + rect(v) + " color " + hex(color));
				return;
			}
			// The visible part back in the rect's own space, then in texture pixels (v runs upward).
			Rect u = intersect(bounds(v, matrix.inverse), a);
			float x0 = (texCoords.x + texCoords.width * (u.x - a.x) / a.width) * image.width;
			float x1 = (texCoords.x + texCoords.width * (u.xMax - a.x) / a.width) * image.width;
			float y0 = (1f - texCoords.y - texCoords.height * (1f - (u.y - a.y) / a.height)) * image.height;
			float y1 = (1f - texCoords.y - texCoords.height * (1f - (u.yMax - a.y) / a.height)) * image.height;
			Rect src = new Rect(Math.Min(x0, x1), Math.Min(y0, y1), Math.Abs(x1 - x0), Math.Abs(y1 - y0));
			string flip = texCoords.width < 0f ? (texCoords.height < 0f ? "xy" : "x") : (texCoords.height < 0f ? "y" : "none");
			int rot = ((int)Math.Round(Math.Atan2(matrix.m10, matrix.m00) * 180.0 / Math.PI) + 360) % 360;
			EngineFrame.record("image " + image.name + " src " + rect(src) + " dst " + rect(v) + " flip " + flip + " rot " + rot + " color " + hex(color));
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Vector2 size = style.CalcSize(new GUIContent(text));
			Vector3 p = matrix.MultiplyPoint(new Vector3(position.x + groupX, position.y + groupY, 0f));
			Rect v = intersect(new Rect(p.x, p.y, size.x, size.y), groupClip());
			if (v.width <= 0f || v.height <= 0f)
			{
				return;
			}
			Color c = style.normal.textColor;
			EngineFrame.record("text \"" + text + "\" " + num(p.x) + " " + num(p.y) + " font " + style.name + " color " + hex(new Color(c.r * color.r, c.g * color.g, c.b * color.b)));
		}

		static Rect groupClip()
		{
			return clips.Count > 0 ? clips.Peek() : new Rect(0f, 0f, Screen.width, Screen.height);
		}

		static Rect intersect(Rect a, Rect b)
		{
			float x = Math.Max(a.x, b.x);
			float y = Math.Max(a.y, b.y);
			return new Rect(x, y, Math.Min(a.xMax, b.xMax) - x, Math.Min(a.yMax, b.yMax) - y);
		}

		static Rect bounds(Rect r, Matrix4x4 m)
		{
			Vector3 p0 = m.MultiplyPoint(new Vector3(r.x, r.y, 0f));
			Vector3 p1 = m.MultiplyPoint(new Vector3(r.xMax, r.y, 0f));
			Vector3 p2 = m.MultiplyPoint(new Vector3(r.x, r.yMax, 0f));
			Vector3 p3 = m.MultiplyPoint(new Vector3(r.xMax, r.yMax, 0f));
			float x = Math.Min(Math.Min(p0.x, p1.x), Math.Min(p2.x, p3.x));
			float y = Math.Min(Math.Min(p0.y, p1.y), Math.Min(p2.y, p3.y));
			return new Rect(x, y, Math.Max(Math.Max(p0.x, p1.x), Math.Max(p2.x, p3.x)) - x, Math.Max(Math.Max(p0.y, p1.y), Math.Max(p2.y, p3.y)) - y);
		}

		static string rect(Rect r)
		{
			return num(r.x) + " " + num(r.y) + " " + num(r.width) + " " + num(r.height);
		}

		internal static string num(float f)
		{
			double d = Math.Round(f, 2);
			return (d == 0 ? 0 : d).ToString("0.##", CultureInfo.InvariantCulture);
		}

		static string hex(Color c)
		{
			return ((int)Math.Round(c.r * 255)).ToString("x2") + ((int)Math.Round(c.g * 255)).ToString("x2") + ((int)Math.Round(c.b * 255)).ToString("x2");
		}
	}
}

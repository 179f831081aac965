// Stand-in for the Unity engine (not the engine): textures and sounds know their name and size,
// and Resources.Load reads them from the res/ folder (sizes from the PNG header).
using System;
using System.IO;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		static Texture2D white;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public static Texture2D whiteTexture
		{
			get
			{
				if (white == null)
				{
					white = new Texture2D(1, 1);
					white.name = "white";
				}
				return white;
			}
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Object
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			EngineFrame.record("sound " + clip.name + " volume " + GUI.num(volume));
		}
	}

	public static class Resources
	{
		/// <summary>Stand-in only: the folder that holds the art (the host or tests may set it).
		/// By default the first folder named res that contains interface, found walking up from the
		/// program's folder, then from the current folder.</summary>
		public static string root;

		/// <summary>path has no extension: "interface/hp_bar_0" reads res/interface/hp_bar_0.png
		/// (a Texture2D named by its path), "sound/43" reads res/sound/43.wav (an AudioClip named 43).</summary>
		public static Object Load(string path)
		{
			if (root == null)
			{
				root = findRoot(AppContext.BaseDirectory);
				if (root == null)
				{
					root = findRoot(Directory.GetCurrentDirectory());
				}
			}
			string file = Path.Combine(root, path);
			if (File.Exists(file + ".png"))
			{
				byte[] head = File.ReadAllBytes(file + ".png");
				Texture2D tex = new Texture2D(bigEndian(head, 16), bigEndian(head, 20));
				tex.name = path;
				return tex;
			}
			if (File.Exists(file + ".wav"))
			{
				AudioClip clip = new AudioClip();
				clip.name = Path.GetFileName(path);
				return clip;
			}
			return null;
		}

		static string findRoot(string dir)
		{
			for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
			{
				if (Directory.Exists(Path.Combine(d.FullName, "res", "interface")))
				{
					return Path.Combine(d.FullName, "res");
				}
			}
			return null;
		}

		static int bigEndian(byte[] b, int i)
		{
			return (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];
		}
	}
}

// Stand-in for the Unity engine's built-in components: Animator (records its parameters, plays no
// clips), AudioSource, AudioClip, Camera, the physics stand-in (Rigidbody turns its transform by its
// angular velocity each fixed step; no collisions), colliders, and Texture2D with a real PNG encoder.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		/// <summary>Every trigger set, in order, and the bools as they stand: for the host to read.</summary>
		public readonly List<string> triggers = new List<string>();
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1f;

		public void SetTrigger(string name) { triggers.Add(name); }
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public int playCount;
		public void Play() { playCount++; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				// Unity returns the first enabled Camera tagged MainCamera. This stub ignores the
				// Camera's own enabled flag and only checks that its object is active.
				foreach (GameObject go in Host.SceneObjects())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
				return null;
			}
		}

		public Vector3 ScreenToViewportPoint(Vector3 position)
		{
			// This divides by the whole screen, unlike Unity, which uses the camera's pixel rect.
			// The two agree only for a camera that fills the screen.
			return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
		}
	}

	public enum RigidbodyConstraints { None }

	public class Rigidbody : Component
	{
		/// <summary>Radians a second about the world axes.</summary>
		public Vector3 angularVelocity;
		/// <summary>
		/// The value is stored but never read, so nothing falls here. In Unity, a body using
		/// gravity gains downward velocity each physics step.
		/// </summary>
		public bool useGravity = true;
		public RigidbodyConstraints constraints;

		internal static void StepAll(float dt)
		{
			foreach (GameObject go in Host.SceneObjects())
				if (go.activeInHierarchy)
					foreach (Rigidbody body in go.components.OfType<Rigidbody>().ToList())
					{
						float speed = body.angularVelocity.magnitude;
						if (speed > 0f && !body.destroyed)
							body.transform.rotation = Quaternion.AngleAxis(speed * dt * Mathf.Rad2Deg, body.angularVelocity) * body.transform.rotation;
					}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		public int width { get; }
		public int height { get; }
		readonly Color[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>There is no renderer: the screen reads as blank (black) pixels.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++)
					SetPixel(destX + x, destY + y, new Color(0f, 0f, 0f, 1f));
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color;
		}

		public void Apply() { }

		/// <summary>An 8-bit RGB PNG of the pixels, top row first as PNG wants it.</summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			for (int y = height - 1; y >= 0; y--)
			{
				raw.WriteByte(0);
				for (int x = 0; x < width; x++)
				{
					Color c = pixels[y * width + x];
					raw.WriteByte(ToByte(c.r)); raw.WriteByte(ToByte(c.g)); raw.WriteByte(ToByte(c.b));
				}
			}
			MemoryStream packed = new MemoryStream();
			using (ZLibStream z = new ZLibStream(packed, CompressionLevel.Optimal, true)) raw.WriteTo(z);

			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13];
			WriteBigEndian(header, 0, width); WriteBigEndian(header, 4, height);
			header[8] = 8; header[9] = 2;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", packed.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static byte ToByte(float v) { return (byte)Math.Round(Mathf.Clamp01(v) * 255f); }

		static void WriteBigEndian(byte[] buffer, int at, int value)
		{
			buffer[at] = (byte)(value >> 24); buffer[at + 1] = (byte)(value >> 16); buffer[at + 2] = (byte)(value >> 8); buffer[at + 3] = (byte)value;
		}

		static void Chunk(Stream png, string type, byte[] data)
		{
			byte[] length = new byte[4];
			WriteBigEndian(length, 0, data.Length);
			png.Write(length);
			byte[] body = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
			png.Write(body);
			byte[] crc = new byte[4];
			WriteBigEndian(crc, 0, (int)Crc32(body));
			png.Write(crc);
		}

		static uint Crc32(byte[] bytes)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in bytes)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			return ~crc;
		}
	}
}

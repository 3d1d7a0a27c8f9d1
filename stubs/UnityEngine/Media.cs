// A stand-in of Unity's WWW, textures, sound, renderers and the other plain components, for running the
// scripts of src/ here. Nothing is decoded, drawn or heard: a texture or clip holds the bytes served.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	/// <summary>Reads the whole resource at once: file:// from disk, http(s):// with HttpClient (which honours http_proxy).</summary>
	public class WWW
	{
		readonly byte[] bytes;
		public string error;
		public bool isDone;

		public WWW(string url)
		{
			try {
				if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) {
					bytes = File.ReadAllBytes(new Uri(url).LocalPath);
				} else {
					using var client = new HttpClient();
					bytes = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
				}
			} catch (Exception e) {
				error = e.Message;
			}
			isDone = true;
		}

		public Texture2D texture => new Texture2D { bytes = bytes };
		public AudioClip audioClip => new AudioClip { bytes = bytes };
		public MovieTexture movie => new MovieTexture { bytes = bytes };
	}

	public class Texture : Object
	{
		/// <summary>The bytes served, for the host.</summary>
		public byte[] bytes { get; internal set; }
	}

	public class Texture2D : Texture { }

	public class MovieTexture : Texture
	{
		public bool isReadyToPlay => bytes != null && bytes.Length > 0;
		public bool isPlaying { get; private set; }
		public AudioClip audioClip => new AudioClip { bytes = bytes };

		public void Play() => isPlaying = true;
	}

	public class AudioClip : Object
	{
		/// <summary>The bytes served, for the host.</summary>
		public byte[] bytes { get; internal set; }
		public bool isReadyToPlay => bytes != null && bytes.Length > 0;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		/// <summary>The clips played once, for the host.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => oneShots.Add(clip);
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Light : Behaviour
	{
		public float intensity;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 relativeForce;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class Camera : Behaviour
	{
		/// <summary>From the camera's position through that pixel, with a 60 degree vertical field of view.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = MathF.Tan(MathF.PI / 6), aspect = (float)Screen.width / Screen.height;
			var local = new Vector3((position.x / Screen.width * 2 - 1) * tan * aspect, (position.y / Screen.height * 2 - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}
}

// Unity engine stand-in: sound, particles, renderers, materials, textures and sprites as plain holders (nothing heard or drawn).
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		// Stand-in: a clip of the given length in seconds.
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
		public float length { get; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		bool sounding;
		float until;

		// Playing lasts the clip's length in game time (for ever when looping), while the source is active and enabled.
		public bool isPlaying
		{
			get { return sounding && isActiveAndEnabled && (loop || Time.time < until); }
		}

		public void Play()
		{
			if (clip == null) { sounding = false; return; }
			sounding = true;
			until = Time.time + clip.length;
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
	}

	public class ParticleSystem : Component
	{
		public void Play() { }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		class Points
		{
			internal LineRenderer owner;
			internal Vector3[] at = new Vector3[0];
		}
		Points points;

		Points P
		{
			get
			{
				if (points != null && ReferenceEquals(points.owner, this)) return points;
				Points p = new Points { owner = this };
				if (points != null) p.at = (Vector3[])points.at.Clone();
				return points = p;
			}
		}

		public int positionCount
		{
			get { return P.at.Length; }
			set { Points p = P; Array.Resize(ref p.at, Math.Max(0, value)); }
		}
		public int numPositions { get { return positionCount; } set { positionCount = value; } }
		public void SetPosition(int index, Vector3 position) { P.at[index] = position; }
		public Vector3 GetPosition(int index) { return P.at[index]; }
	}

	public class Material : Object
	{
		public Material() { name = "Material"; }
	}

	public class Texture : Object
	{
		protected Texture() { }
	}

	public class Sprite : Object
	{
		// Stand-in: a named sprite.
		public Sprite(string name) { this.name = name; }
	}
}

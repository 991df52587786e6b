// Stand-in for Unity's picture, sound and physics components: they hold what the scripts set,
// and print what a player would hear.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Behaviour
	{
		public Material material = new Material();
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class MeshRenderer : Renderer
	{
	}

	/// <summary>A blank placeholder picture with a name.</summary>
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { flags[name] = value; }

		public bool GetBool(string name) { bool value; return flags.TryGetValue(name, out value) && value; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;

		public void Play() { isPlaying = true; }
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip = new AudioClip();

		public void Play() { Console.WriteLine("[sound] " + name); }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		/// <summary>A body of mass 1 takes the force as a change of velocity.</summary>
		public void AddForce(Vector2 force) { velocity = new Vector2(velocity.x + force.x, velocity.y + force.y); }
	}

	/// <summary>A box of this size around the object's position.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}
}

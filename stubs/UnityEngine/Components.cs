// Stands in for the Unity engine: the components and assets the game's scripts use. Art and sound
// are blank: a texture or a clip is a name and nothing else.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Moves by its velocity, and by gravity when useGravity, unless kinematic.</summary>
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public bool useGravity = true;
	}

	/// <summary>A box of its own size about its object.</summary>
	public sealed class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = Vector3.one;
	}

	public sealed class Collision
	{
		public Collider collider;
	}

	/// <summary>A perspective camera at its transform, looking along its forward.</summary>
	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.objects)
					if (g.activeInHierarchy && g.GetComponent<Camera>() != null) return g.GetComponent<Camera>();
				return null;
			}
		}

		float HalfHeight { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 local = new Vector3(
				(position.x / Screen.width * 2 - 1) * HalfHeight * Aspect,
				(position.y / Screen.height * 2 - 1) * HalfHeight,
				1);
			return new Ray(transform.position, transform.rotation * local);
		}

		/// <summary>The pixel the point falls on; z is its depth in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(
				(local.x / (local.z * HalfHeight * Aspect) + 1) / 2 * Screen.width,
				(local.y / (local.z * HalfHeight) + 1) / 2 * Screen.height,
				local.z);
		}
	}

	/// <summary>A flat picture at its transform's viewport position, offset and sized in pixels by pixelInset.</summary>
	public sealed class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		internal Rect PixelRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = PixelRect();
			return screenPosition.x >= r.x && screenPosition.x <= r.x + r.width && screenPosition.y >= r.y && screenPosition.y <= r.y + r.height;
		}
	}

	public enum TextAnchor { UpperLeft, MiddleLeft }

	public sealed class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public TextAnchor anchor;
		public Material material = new Material();
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public sealed class TrailRenderer : Renderer
	{
	}

	public sealed class Material : Object
	{
		public Color color;
		public Texture mainTexture;
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float value; floats.TryGetValue(name, out value); return value; }
	}

	public sealed class Texture : Object
	{
	}

	public sealed class AudioClip : Object
	{
	}

	/// <summary>Playing a clip prints its name, while the listener's volume is up.</summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play() { PlayClipAtPoint(clip, transform.position); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			if (clip != null && AudioListener.volume > 0) Console.WriteLine("sound: " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public sealed class Animation : Behaviour
	{
		public void Play() { }
		public void Stop() { }
	}
}

// A plain stand-in for the Unity engine's components and assets, not the engine: the members that
// the game's scripts call. What a player would see or hear is written as one line when it changes.
using System;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		Color tint;
		public Color color { get { return tint; } set { tint = value; Engine.Log(name + " colour: " + value); } }
	}

	/// <summary>Starts hidden; while it is shown, each change to it is written out.</summary>
	public class GUIElement : Component
	{
		/// <summary>
		/// This stub starts the element hidden, unlike Unity, where a newly added GUIElement is
		/// enabled.
		/// </summary>
		bool shown;

		public bool enabled
		{
			get { return shown; }
			set { if (value != shown) Engine.Log(name + ((shown = value) ? " shown: " + Looks() : " hidden")); }
		}

		internal virtual string Looks() { return ""; }

		internal void Changed(string what) { if (shown) Engine.Log(name + " " + what + ": " + Looks()); }
	}

	public class GUITexture : GUIElement
	{
		Texture picture;
		public Rect pixelInset;

		public Texture texture
		{
			get { return picture; }
			set { if (value != picture) { picture = value; Changed("texture"); } }
		}

		internal override string Looks() { return picture == null ? "" : picture.name; }
	}

	public class GUIText : GUIElement
	{
		string words = "";
		public Vector2 pixelOffset;

		public string text
		{
			get { return words; }
			set { if (value != words) { words = value; Changed("text"); } }
		}

		internal override string Looks() { return "\"" + words + "\""; }
	}

	public class Renderer : Component
	{
		bool shown = true;
		Material own;

		public bool enabled
		{
			get { return shown; }
			set { if (value != shown) Engine.Log(name + ((shown = value) ? " shown" : " hidden")); }
		}

		public Material material
		{
			get { return own ?? (own = new Material { name = name }); }
			set { own = value; Engine.Log(name + " material: " + value.name); }
		}
	}

	public class ParticleEmitter : Component
	{
		bool emitting;

		public bool emit
		{
			get { return emitting; }
			set { if (value != emitting) Engine.Log(name + ((emitting = value) ? " emitting" : " not emitting")); }
		}
	}

	public class Animation : Component
	{
		string playing;

		public void Play() { playing = "default"; Engine.Log(name + " animation played"); }

		public void Stop() { playing = null; Engine.Log(name + " animation stopped"); }

		public void CrossFade(string animation)
		{
			if (animation != playing) Engine.Log(name + " animation: " + (playing = animation));
		}

		public bool IsPlaying(string animation) { return playing == animation; }
	}

	public class Rigidbody : Component
	{
		bool kinematic;
		public bool freezeRotation;

		public bool isKinematic
		{
			get { return kinematic; }
			set { if (value != kinematic) Engine.Log(name + ((kinematic = value) ? " stopped" : " moving")); }
		}

		/// <summary>
		/// This stub only logs the force, unlike Unity, which applies it to the body's motion.
		/// </summary>
		public void AddForce(Vector3 force) { Engine.Log(name + " pushed " + force); }
	}

	/// <summary>A sphere of the given radius round its object's position, for rays.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		/// <summary>
		/// Unity's Collider base class has no radius. Here every collider is a sphere, with 0.5
		/// taken from the default of Unity's SphereCollider.
		/// </summary>
		public float radius = 0.5f;
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { Engine.Log("sound: " + clip.name); }
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;

		/// <summary>The camera of the object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				GameObject tagged = Engine.objects.Find(o => o.tag == "MainCamera");
				return tagged == null ? null : tagged.GetComponent<Camera>();
			}
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest collider of an active object that the ray meets.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			Vector3 ray = direction.normalized;
			foreach (GameObject go in Engine.objects)
			{
				Collider c = go.GetComponent<Collider>();
				if (c == null || !go.activeInHierarchy) continue;
				Vector3 toCentre = go.transform.position - origin;
				float along = Vector3.Dot(toCentre, ray), apart = Vector3.Dot(toCentre, toCentre) - along * along;
				if (along < 0 || apart > c.radius * c.radius) continue;
				float distance = along - MathF.Sqrt(c.radius * c.radius - apart);
				if (hitInfo.collider == null || distance < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = distance };
			}
			return hitInfo.collider != null;
		}
	}
}

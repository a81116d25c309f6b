// Stand-in for Unity's rendering and sound (Renderer, Material, Texture2D, AudioClip, AudioSource, AudioListener,
// Animation): nothing is drawn or heard; each sound and animation prints one line.

namespace UnityEngine
{
	public class Texture : Object { }

	// A blank placeholder: only its name tells what it shows.
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Copy()
		{
			Renderer r = (Renderer)base.Copy();
			r.material = new Material { mainTexture = material.mainTexture };
			return r;
		}
	}

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void PlayOneShot(AudioClip clip)
		{
			if (AudioListener.volume > 0) Engine.Print("sound: " + (clip == null ? "none" : clip.name));
		}

		public void Play() { Engine.Print("music plays: " + clip?.name); }
		public void Stop() { Engine.Print("music stops: " + clip?.name); }
	}

	public class Animation : Behaviour
	{
		public bool Play(string animation)
		{
			Engine.Print("animation: " + animation + " on " + name);
			return true;
		}
	}
}

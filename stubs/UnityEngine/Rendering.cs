// Stand-in for the engine's rendering and sound components. Nothing is drawn or heard: each holds its
// values (text, colour with alpha, sprite, volume) so a run can read them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object { }

	public class Material : Object
	{
		internal Renderer owner;
		public Color color = Color.white;
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Material() { }
		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			floats = new Dictionary<string, float>(source.floats);
			colors = new Dictionary<string, Color>(source.colors);
		}

		public void SetFloat(string property, float value) { floats[property] = value; }
		public float GetFloat(string property) { float v; return floats.TryGetValue(property, out v) ? v : 0f; }
		public void SetColor(string property, Color value) { colors[property] = value; if (property == "_Color") color = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		Material mat;

		/// <summary>This renderer's own material, copied on first use as in the engine.</summary>
		public Material material
		{
			get
			{
				if (mat == null || mat.owner != this) mat = new Material(mat ?? new Material()) { owner = this };
				return mat;
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class LineRenderer : Renderer
	{
		readonly Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition(int index) { return positions[index]; }
	}

	public enum TextAlignment { Left, Center }

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public Color color = Color.white;
		public TextAlignment alignment = TextAlignment.Left;
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Every clip lasts one second in this stub, unlike Unity, where length is the clip's real
		/// duration in seconds.
		/// </summary>
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public float pitch = 1f;

		/// <summary>
		/// PlayOneShot plays nothing here and ignores both arguments, unlike Unity, which plays the
		/// clip scaled by volumeScale.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { }
	}
}

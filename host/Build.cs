// Small helpers for the scene and prefab builders: objects, texts, colliders and sprites, placed the
// way the engine's editor would have placed them. Art is a blank placeholder.
using UnityEngine;

namespace Host
{
	public static class Build
	{
		/// <summary>A new object; the position is local to the parent when there is one.</summary>
		public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent, false);
			go.transform.localPosition = new Vector3(x, y, z);
			return go;
		}

		public static GameObject Text(string name, string text, Transform parent = null, float x = 0, float y = 0, float z = 0)
		{
			GameObject go = Obj(name, parent, x, y, z);
			go.AddComponent<MeshRenderer>();
			go.AddComponent<TextMesh>().text = text;
			return go;
		}

		/// <summary>Adds a clickable box of w by h units.</summary>
		public static GameObject Box(this GameObject go, float w = 1f, float h = 1f)
		{
			go.AddComponent<BoxCollider>().size = new Vector3(w, h, 0.1f);
			return go;
		}

		public static GameObject Sprite(this GameObject go)
		{
			go.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(go.name);
			return go;
		}

		public static GameObject Layer(this GameObject go, string layer)
		{
			go.layer = LayerMask.NameToLayer(layer);
			return go;
		}

		/// <summary>The camera every scene has: orthographic, size 5.4, at z -10, with the music source.</summary>
		public static GameObject Camera()
		{
			GameObject cam = Obj("Main Camera", null, 0, 0, -10);
			cam.AddComponent<Camera>();
			cam.AddComponent<AudioSource>();
			return cam;
		}

		/// <summary>A text in the current language: a TextMesh shown by AutoLocText from its locId.</summary>
		public static GameObject Loc(string name, string locId, Transform parent = null, float x = 0, float y = 0, float z = 0)
		{
			GameObject go = Text(name, string.Empty, parent, x, y, z);
			go.AddComponent<AutoLocText>().locId = locId;
			return go;
		}

		/// <summary>A blank panel behind an interface whose box takes the clicks meant for it, so they
		/// do not reach the items behind.</summary>
		public static void Backdrop(Transform parent, float w, float h)
		{
			Obj("bg", parent, 0, 0, 0.2f).Sprite().Box(w, h);
		}

		/// <summary>The sounds of a scene (SoundManager, and the click of Button.OnClic).</summary>
		public static void Sound()
		{
			GameObject go = Obj("SoundManager");
			go.AddComponent<AudioSource>();
			go.AddComponent<SoundManager>();
		}

		/// <summary>A blank portrait per character, named after it.</summary>
		public static void Portraits()
		{
			PortraitBank bank = Obj("PortraitBank").AddComponent<PortraitBank>();
			foreach (Google2u.CHARACTERSRow c in Google2u.CHARACTERS.Instance.Rows)
				bank.Portraits.Add(new Sprite { name = c._name });
		}

		/// <summary>MobileZoom keeps itself across scenes: the first scene of a run makes it.</summary>
		public static void MobileZoom()
		{
			if (Object.FindObjectOfType<MobileZoom>() == null)
				Obj("MobileZoom").AddComponent<MobileZoom>();
		}
	}
}

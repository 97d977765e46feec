// What a player does at the keyboard and mouse, and what they see: the host's typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace Host
{
	public static class Player
	{
		/// <summary>Runs one command line and returns what it prints.</summary>
		public static string Do(string line)
		{
			string[] w = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			string arg = w.Length > 1 ? w[1].Trim() : string.Empty;
			switch (w[0])
			{
				case "ls": return Ls();
				case "click": Click(arg); return string.Empty;
				case "rclick": Click(arg, 1); return string.Empty;
				case "drag":
					string[] xy = Split2(arg);
					Drag(xy[0], xy[1]);
					return string.Empty;
				case "key": Key(arg); return string.Empty;
				case "wait": EngineHost.Play(float.Parse(arg, CultureInfo.InvariantCulture)); return string.Empty;
				case "quit": EngineHost.Quit(); return string.Empty;
				default: throw new ArgumentException("unknown command: " + w[0]);
			}
		}

		static string[] Split2(string arg)
		{
			string[] p = arg.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (p.Length != 2) throw new ArgumentException("drag needs two targets");
			return p;
		}

		/// <summary>The active objects a player can see or click: those with a collider, and texts that are
		/// not part of one (a card's texts show on the card's line).</summary>
		public static List<GameObject> Visible()
		{
			List<GameObject> r = new List<GameObject>();
			foreach (GameObject go in EngineHost.LiveObjects)
				if (go.activeInHierarchy && (Collider(go) != null || (TextOf(go) != string.Empty && owner(go) == null))) r.Add(go);
			return r;
		}

		static GameObject owner(GameObject go)
		{
			for (Transform t = go.transform.parent; t != null; t = t.parent)
				if (Collider(t.gameObject) != null) return t.gameObject;
			return null;
		}

		/// <summary>The texts an object shows: its own, and for a clickable object those of its parts.</summary>
		public static List<string> Texts(GameObject go)
		{
			List<string> r = new List<string>();
			if (TextOf(go) != string.Empty) r.Add(TextOf(go).Replace("\n", " "));
			if (Collider(go) != null)
				foreach (Transform part in go.GetComponentsInChildren<Transform>())
					if (part.gameObject != go && owner(part.gameObject) == go && TextOf(part.gameObject) != string.Empty)
						r.Add(TextOf(part.gameObject).Replace("\n", " "));
			return r;
		}

		/// <summary>What a line of ls shows of a clickable object's parts: icons as [id], texts quoted.</summary>
		static string shown(GameObject go)
		{
			StringBuilder sb = new StringBuilder();
			foreach (Transform part in go.GetComponentsInChildren<Transform>())
			{
				if (part.gameObject != go && owner(part.gameObject) != go) continue;
				SpriteRenderer icon = part.GetComponent<SpriteRenderer>();
				if (icon != null && icon.enabled && icon.sprite != null && icon.sprite.name.StartsWith("Icons/") && part.name != "Image")
					sb.Append(" [" + icon.sprite.name.Substring(6) + "]");
				if (TextOf(part.gameObject) != string.Empty) sb.Append(" \"" + TextOf(part.gameObject).Replace("\n", " ") + "\"");
			}
			return sb.ToString();
		}

		public static string Ls()
		{
			StringBuilder sb = new StringBuilder("scene " + EngineHost.SceneName + "\n");
			List<GameObject> all = Visible();
			for (int i = 0; i < all.Count; i++)
			{
				GameObject go = all[i];
				sb.AppendFormat("{0,3} {1} {2}", i, go.name, go.transform.position);
				if (Collider(go) == null) sb.Append(" \"" + TextOf(go).Replace("\n", " ") + "\" (text)");
				else sb.Append(shown(go));
				sb.Append('\n');
			}
			return sb.ToString();
		}

		public static string TextOf(GameObject go)
		{
			TextMesh t = go.GetComponent<TextMesh>();
			if (t != null) return t.text ?? string.Empty;
			TMPro.TextMeshPro p = go.GetComponent<TMPro.TextMeshPro>();
			return p != null ? p.text ?? string.Empty : string.Empty;
		}

		static BoxCollider Collider(GameObject go)
		{
			BoxCollider b = go.GetComponent<BoxCollider>();
			return b != null && b.enabled ? b : null;
		}

		/// <summary>An object by its index in ls, its name (with or without "(Clone)"), or the text it shows.</summary>
		public static GameObject Find(string x)
		{
			List<GameObject> all = Visible();
			int i;
			if (int.TryParse(x, out i) && i >= 0 && i < all.Count) return all[i];
			foreach (GameObject go in all)
				if (go.name == x || go.name == x + "(Clone)") return go;
			foreach (GameObject go in all)
				if (Texts(go).Exists(t => string.Equals(t, x, StringComparison.OrdinalIgnoreCase))) return go;
			throw new ArgumentException("nothing called " + x);
		}

		/// <summary>Where the object is on screen: its collider's centre, else its position.</summary>
		public static Vector3 ScreenPoint(GameObject go)
		{
			BoxCollider b = Collider(go);
			Vector3 world = b != null ? go.transform.TransformPoint(b.center) : go.transform.position;
			Camera cam = Camera.main;
			return cam == null ? new Vector3(Screen.width / 2f, Screen.height / 2f, 0) : cam.WorldToScreenPoint(world);
		}

		/// <summary>Where to put the mouse for X; "X/child" aims at a part of X (e.g. a card's actCostImage).</summary>
		public static Vector3 Aim(string x)
		{
			int slash = x.IndexOf('/');
			GameObject go = Find(slash < 0 ? x : x.Substring(0, slash));
			Vector3 p = ScreenPoint(go);
			if (slash >= 0)
			{
				Transform part = go.transform.Find(x.Substring(slash + 1));
				if (part == null) throw new ArgumentException(go.name + " has no part " + x.Substring(slash + 1));
				p = Camera.main.WorldToScreenPoint(part.position);
			}
			if (p.x < 0 || p.y < 0 || p.x > Screen.width || p.y > Screen.height)
				throw new ArgumentException(x + " is not on the screen");
			return p;
		}

		/// <summary>Moves the mouse onto the object, presses and releases the button, then plays 1 s.</summary>
		public static void Click(string x, int button = 0)
		{
			EngineHost.MoveMouse(Aim(x));
			EngineHost.Press(button);
			EngineHost.Frame();
			EngineHost.Release(button);
			EngineHost.Play(1f);
		}

		public static void Drag(string from, string to)
		{
			Vector3 a = Aim(from), b = Aim(to);
			EngineHost.MoveMouse(a);
			EngineHost.Press(0);
			EngineHost.Frame();
			for (int i = 1; i <= 10; i++)
			{
				EngineHost.MoveMouse(Vector3.Lerp(a, b, i / 10f));
				EngineHost.Frame();
			}
			EngineHost.Release(0);
			EngineHost.Play(1f);
		}

		public static void Key(string name)
		{
			EngineHost.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), name, true));
			EngineHost.Play(1f);
		}
	}
}

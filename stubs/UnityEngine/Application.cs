// Stand-in for the engine's PlayerPrefs (typed keys saved to a text file whose path the host sets),
// Resources (prefabs registered by the host, else blank placeholders), Application, Debug and
// QualitySettings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string path;

		/// <summary>Where Save writes and from where the keys are read (null: kept in memory only).</summary>
		public static string FilePath
		{
			set
			{
				path = value;
				values.Clear();
				if (path == null || !File.Exists(path)) return;
				foreach (string line in File.ReadAllLines(path))
				{
					string[] p = line.Split('\t');
					if (p.Length < 3) continue;
					string key = unescape(p[1]), v = unescape(p[2]);
					if (p[0] == "i") values[key] = int.Parse(v);
					else if (p[0] == "f") values[key] = float.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
					else values[key] = v;
				}
			}
		}

		static T get<T>(string key, T defaultValue)
		{
			object v;
			return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) { return get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0f) { return get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return get(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value ?? string.Empty; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }

		public static void Save()
		{
			// With no FilePath nothing is written, so the keys last only as long as the process,
			// unlike Unity, which stores them where the platform keeps player preferences.
			if (path == null) return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in values)
			{
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kv.Value is float ? ((float)kv.Value).ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
				sb.Append(type).Append('\t').Append(escape(kv.Key)).Append('\t').Append(escape(v)).Append('\n');
			}
			File.WriteAllText(path, sb.ToString());
		}

		static string escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c);
			}
			return sb.ToString();
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();

		/// <summary>
		/// Picks the type from the path: an AudioClip under Sounds/ and a GameObject elsewhere.
		/// Unity instead loads whatever asset lies at the path.
		/// </summary>
		public static Object Load(string path) { return Load(path, path.StartsWith("Sounds/") ? typeof(AudioClip) : typeof(GameObject)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		/// <summary>A prefab the host registered, else a blank placeholder named after the path.</summary>
		public static Object Load(string path, Type type)
		{
			if (type == typeof(GameObject) || type == typeof(Object))
			{
				GameObject prefab = EngineHost.Prefab(path);
				if (prefab != null) return prefab;
			}
			// For a path with no registered prefab, a blank object named after the path comes
			// back, kept per type and path, where Unity returns null for a missing asset.
			string key = type.Name + ":" + path;
			Object o;
			if (placeholders.TryGetValue(key, out o) && o) return o;
			if (type == typeof(GameObject) || type == typeof(Object))
				o = EngineHost.BuildTemplate(() => new GameObject(path));
			else
				o = (Object)Activator.CreateInstance(type);
			o.name = path;
			placeholders[key] = o;
			return o;
		}
	}

	public enum SystemLanguage { English, French }

	public static class Application
	{
		/// <summary>French when the LANG environment variable starts with "fr".</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = Environment.GetEnvironmentVariable("LANG") ?? string.Empty;
				return lang.StartsWith("fr", StringComparison.OrdinalIgnoreCase) ? SystemLanguage.French : SystemLanguage.English;
			}
		}

		/// <summary>Quits at the end of the frame: OnApplicationQuit to every script, then the prefs are saved.</summary>
		public static void Quit() { EngineHost.QuitRequested = true; }
	}

	public static class QualitySettings
	{
		/// <summary>
		/// Always 3 here, whatever the settings, unlike Unity, which gives the level in use.
		/// </summary>
		public static int GetQualityLevel() { return 3; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("WARNING: " + message); }
		public static void LogError(object message) { Console.WriteLine("ERROR: " + message); }
	}
}

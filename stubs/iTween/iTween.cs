// Stand-in for the iTween plug-in, written from the game's calls. Each tween is an iTween component on
// its object: after its delay it runs for its time (1 s by default), ends on its target value, then
// sends "oncomplete" to "oncompletetarget" (or to its own object) and removes itself. A tween that
// starts stops a running tween of the same kind on the same object. Easing is linear.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour, INotCloned
{
	/// <summary>
	/// Real iTween's EaseType lists many easing curves; this stub declares only one, and no tween
	/// here ever reads an "easetype" argument.
	/// </summary>
	public enum EaseType { easeInQuint }

	string kind;
	Hashtable args;
	float delay, duration, elapsed;
	bool running, finished, local, ignoreTimeScale;

	// values captured when the tween starts
	Vector3 fromV, toV;
	Vector3[] path;
	float fromF, toF, fromPitch, toPitch;
	List<KeyValuePair<object, Color>> colorFrom;
	Color colorTo;
	bool alphaOnly;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		// An odd number of arguments silently drops the last one here, whereas real iTween logs an
		// error and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	static void launch(GameObject target, string kind, Hashtable args)
	{
		if (target == null) return;
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.delay = num(args, "delay", 0f);
		t.duration = num(args, "time", 1f);
		t.local = args.ContainsKey("islocal") && (bool)args["islocal"];
		t.ignoreTimeScale = args.ContainsKey("ignoretimescale") && (bool)args["ignoretimescale"];
		if (kind == "fadefrom" || kind == "movefrom")
			t.applyFrom();
	}

	static float num(Hashtable h, string key, float def)
	{
		return h.ContainsKey(key) ? System.Convert.ToSingle(h[key]) : def;
	}

	// ---- the call forms the game uses ----
	public static void FadeTo(GameObject target, float alpha, float time) { FadeTo(target, Hash("alpha", alpha, "time", time)); }
	public static void FadeTo(GameObject target, Hashtable args) { launch(target, "fadeto", args); }
	public static void FadeFrom(GameObject target, float alpha, float time) { FadeFrom(target, Hash("alpha", alpha, "time", time)); }
	public static void FadeFrom(GameObject target, Hashtable args) { launch(target, "fadefrom", args); }
	public static void ColorTo(GameObject target, Color color, float time) { launch(target, "colorto", Hash("color", color, "time", time)); }
	public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
	public static void MoveTo(GameObject target, Hashtable args) { launch(target, "moveto", args); }
	public static void MoveFrom(GameObject target, Vector3 position, float time) { MoveFrom(target, Hash("position", position, "time", time)); }
	public static void MoveFrom(GameObject target, Hashtable args) { launch(target, "movefrom", args); }
	public static void MoveBy(GameObject target, Hashtable args) { launch(target, "moveby", args); }
	public static void RotateTo(GameObject target, Vector3 rotation, float time) { RotateTo(target, Hash("rotation", rotation, "time", time)); }
	public static void RotateTo(GameObject target, Hashtable args) { launch(target, "rotateto", args); }
	public static void ScaleTo(GameObject target, Vector3 scale, float time) { launch(target, "scaleto", Hash("scale", scale, "time", time)); }
	public static void PunchScale(GameObject target, Vector3 amount, float time) { launch(target, "punchscale", Hash("amount", amount, "time", time)); }
	public static void PunchPosition(GameObject target, Vector3 amount, float time) { launch(target, "punchposition", Hash("amount", amount, "time", time)); }
	public static void ValueTo(GameObject target, Hashtable args) { launch(target, "value", args); }
	public static void AudioTo(GameObject target, float volume, float pitch, float time) { launch(target, "audio", Hash("volume", volume, "pitch", pitch, "time", time)); }

	/// <summary>Readies an object for tweening; nothing is needed here.</summary>
	public static void Init(GameObject target) { }

	/// <summary>Stops (removes) every tween on the object, without their oncomplete.</summary>
	public static void Stop(GameObject target)
	{
		if (target == null) return;
		foreach (iTween t in target.GetComponents<iTween>())
		{
			t.finished = true;
			Destroy(t);
		}
	}

	// ---- running ----
	void Update()
	{
		if (finished) return;
		float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!running)
		{
			delay -= dt;
			if (delay > 0f) return;
			begin();
			dt = -delay;
		}
		elapsed += dt;
		float p = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
		apply(p);
		if (p >= 1f) complete();
	}

	string family { get { return kind.StartsWith("fade") || kind == "colorto" ? "color" : kind.StartsWith("move") ? "move" : kind; } }

	void begin()
	{
		running = true;
		foreach (iTween other in GetComponents<iTween>())
			if (other != this && other.running && !other.finished && other.family == family && kind != "value")
			{
				other.finished = true;
				Destroy(other);
			}
		Transform t = transform;
		switch (kind)
		{
			case "movefrom":
				fromV = local ? t.localPosition : t.position;
				toV = storedPosition;
				break;
			case "moveto":
			case "moveby":
				fromV = local ? t.localPosition : t.position;
				if (args.ContainsKey("path")) path = (Vector3[])args["path"];
				toV = kind == "moveby" ? fromV + axes(Vector3.zero) : args.ContainsKey("position") ? (Vector3)args["position"] : axes(fromV);
				break;
			case "rotateto":
				fromV = t.eulerAngles;
				toV = args.ContainsKey("rotation") ? (Vector3)args["rotation"] : axes(fromV);
				break;
			case "scaleto":
				fromV = t.localScale;
				toV = (Vector3)args["scale"];
				break;
			case "punchscale":
				fromV = t.localScale;
				break;
			case "punchposition":
				fromV = t.localPosition;
				break;
			case "fadefrom":
				colorFrom = colors();
				break;
			case "fadeto":
			case "colorto":
				colorFrom = colors();
				alphaOnly = kind == "fadeto";
				colorTo = alphaOnly ? new Color(1, 1, 1, num(args, "alpha", 0f)) : (Color)args["color"];
				break;
			case "value":
				fromF = num(args, "from", 0f);
				toF = num(args, "to", 0f);
				break;
			case "audio":
				AudioSource a = GetComponent<AudioSource>();
				if (a != null) { fromF = a.volume; fromPitch = a.pitch; }
				toF = num(args, "volume", 1f);
				toPitch = num(args, "pitch", 1f);
				break;
		}
	}

	/// <summary>For "From" tweens the object jumps to the given value at once, then tweens back.</summary>
	void applyFrom()
	{
		if (kind == "fadefrom")
		{
			List<KeyValuePair<object, Color>> now = colors();
			float alpha = num(args, "alpha", 0f);
			foreach (KeyValuePair<object, Color> c in now) setColor(c.Key, new Color(c.Value.r, c.Value.g, c.Value.b, alpha));
			storedBack = now;
		}
		else
		{
			Transform t = transform;
			Vector3 back = local ? t.localPosition : t.position;
			Vector3 start = args.ContainsKey("position") ? (Vector3)args["position"] : axes(back);
			if (local) t.localPosition = start; else t.position = start;
			storedPosition = back;
		}
	}

	List<KeyValuePair<object, Color>> storedBack;
	Vector3 storedPosition;

	Vector3 axes(Vector3 v)
	{
		return new Vector3(num(args, "x", v.x), num(args, "y", v.y), num(args, "z", v.z));
	}

	void apply(float p)
	{
		Transform t = transform;
		switch (kind)
		{
			case "moveto":
			case "moveby":
			case "movefrom":
				Vector3 pos = path != null ? along(p) : Vector3.Lerp(fromV, toV, p);
				if (local) t.localPosition = pos; else t.position = pos;
				break;
			case "rotateto":
				Vector3 e = new Vector3(Mathf.LerpAngle(fromV.x, toV.x, p), Mathf.LerpAngle(fromV.y, toV.y, p), Mathf.LerpAngle(fromV.z, toV.z, p));
				t.eulerAngles = e;
				break;
			case "scaleto":
				t.localScale = Vector3.Lerp(fromV, toV, p);
				break;
			case "punchscale":
				t.localScale = fromV + (Vector3)args["amount"] * punch(p);
				break;
			case "punchposition":
				t.localPosition = fromV + (Vector3)args["amount"] * punch(p);
				break;
			case "fadeto":
			case "colorto":
				foreach (KeyValuePair<object, Color> c in colorFrom)
				{
					Color target = alphaOnly ? new Color(c.Value.r, c.Value.g, c.Value.b, colorTo.a) : colorTo;
					setColor(c.Key, Color.Lerp(c.Value, target, p));
				}
				break;
			case "fadefrom":
				for (int i = 0; i < colorFrom.Count && i < storedBack.Count; i++)
					setColor(colorFrom[i].Key, Color.Lerp(colorFrom[i].Value, storedBack[i].Value, p));
				break;
			case "value":
				float v = fromF + (toF - fromF) * p;
				if (args.ContainsKey("onupdate"))
					gameObject.SendMessage((string)args["onupdate"], v);
				break;
			case "audio":
				AudioSource a = GetComponent<AudioSource>();
				if (a != null) { a.volume = fromF + (toF - fromF) * p; a.pitch = fromPitch + (toPitch - fromPitch) * p; }
				break;
		}
	}

	static float punch(float p) { return p >= 1f ? 0f : Mathf.Sin(p * Mathf.PI * 4f) * (1f - p); }

	Vector3 along(float p)
	{
		if (path.Length == 1 || p >= 1f) return path[path.Length - 1];
		// Real iTween moves along a curved spline through the path points; here the motion is
		// straight segments, split evenly by point index and not by segment length. For example,
		// with three points, p = 0.75 gives s = 1.5, halfway between points 1 and 2.
		float s = p * (path.Length - 1);
		int i = Mathf.FloorToInt(s);
		return Vector3.Lerp(path[i], path[i + 1], s - i);
	}

	void complete()
	{
		finished = true;
		Destroy(this);
		if (args.ContainsKey("oncomplete"))
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage((string)args["oncomplete"], null);
	}

	// ---- colours: sprites, texts and other renderers' materials, children included ----
	List<KeyValuePair<object, Color>> colors()
	{
		List<KeyValuePair<object, Color>> r = new List<KeyValuePair<object, Color>>();
		foreach (SpriteRenderer s in GetComponentsInChildren<SpriteRenderer>(true)) r.Add(new KeyValuePair<object, Color>(s, s.color));
		foreach (TextMesh s in GetComponentsInChildren<TextMesh>(true)) r.Add(new KeyValuePair<object, Color>(s, s.color));
		foreach (Renderer s in GetComponentsInChildren<Renderer>(true))
			if (!(s is SpriteRenderer) && s.GetComponent<TextMesh>() == null) r.Add(new KeyValuePair<object, Color>(s, s.material.color));
		return r;
	}

	static void setColor(object holder, Color c)
	{
		if (holder is SpriteRenderer) ((SpriteRenderer)holder).color = c;
		else if (holder is TextMesh) ((TextMesh)holder).color = c;
		else ((Renderer)holder).material.color = c;
	}
}

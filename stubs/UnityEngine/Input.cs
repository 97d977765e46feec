// Stand-in for the engine's Input, Time and Screen: the host sets the mouse, buttons and keys of
// the next frame through EngineHost; a frame lasts EngineHost.FrameTime, scaled by Time.timeScale.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape, Space, C, R
	}

	public static class Input
	{
		internal static Vector3 mousePos = new Vector3(960, 540, 0);
		internal static readonly bool[] down = new bool[3], held = new bool[3], up = new bool[3];
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get { return mousePos; } }
		public static bool GetMouseButtonDown(int button) { return down[button]; }
		public static bool GetMouseButton(int button) { return held[button]; }
		public static bool GetMouseButtonUp(int button) { return up[button]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool anyKeyDown { get { return keysDown.Count > 0 || down[0] || down[1] || down[2]; } }

		internal static void endFrame()
		{
			for (int i = 0; i < 3; i++) down[i] = up[i] = false;
			keysDown.Clear();
		}

		internal static void reset()
		{
			endFrame();
			for (int i = 0; i < 3; i++) held[i] = false;
			mousePos = new Vector3(960, 540, 0);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }

		internal static void advance(float frame)
		{
			frameCount++;
			unscaledDeltaTime = frame;
			deltaTime = frame * timeScale;
			time += deltaTime;
		}

		internal static void reset()
		{
			timeScale = 1f;
			deltaTime = unscaledDeltaTime = time = 0f;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Width and height are fixed at 1920 by 1080 here, unlike the engine, where they give the
		/// size of the current window or screen.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}
}

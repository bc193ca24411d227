// The engine player's part: the pointer, the keys and the frames, as a device would give them.
using System;
using UnityEngine;

public static class Player
{
	/// <summary>Press and release the pointer at a pixel.</summary>
	public static void Tap(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.SetMouseButton(true);
		Engine.Step();
		Input.SetMouseButton(false);
		Engine.Step();
	}

	/// <summary>Press at the first pixel, move to the second over a few frames, release.</summary>
	public static void Drag(float x1, float y1, float x2, float y2)
	{
		const int Steps = 12;
		Input.mousePosition = new Vector3(x1, y1, 0);
		Input.SetMouseButton(true);
		for (int i = 0; i <= Steps; i++)
		{
			Input.mousePosition = new Vector3(x1 + (x2 - x1) * i / Steps, y1 + (y2 - y1) * i / Steps, 0);
			Engine.Step();
		}
		Input.SetMouseButton(false);
		Engine.Step();
	}

	/// <summary>Run the frames of so many seconds.</summary>
	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Engine.Step();
	}

	/// <summary>The device's back key.</summary>
	public static void Back()
	{
		Input.SetKeyUp(KeyCode.Escape);
		Engine.Step();
	}

	/// <summary>The app goes to the background.</summary>
	public static void Background()
	{
		Engine.Send("OnApplicationPause", true);
		Engine.Step();
	}
}

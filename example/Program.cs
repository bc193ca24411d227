// The start: builds the scene, sets the platform (Android unless the argument says IPhonePlayer),
// then reads commands, one a line, and prints what the frame shows after each.
using System;
using UnityEngine;

public static class Program
{
	const string Commands = "commands: tap X Y | drag X1 Y1 X2 Y2 | wait S | key escape | background";

	public static void Main(string[] args)
	{
		Application.platform = args.Length > 0 ? (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[0]) : RuntimePlatform.Android;
		Scene.Build();
		Console.WriteLine("Screen " + Screen.width + "x" + Screen.height + ", platform " + Application.platform + "; " + Commands);
		Engine.Step();
		Show();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			float[] n = Array.ConvertAll(words, w => float.TryParse(w, out float v) ? v : 0);
			if (words.Length == 3 && words[0] == "tap") Player.Tap(n[1], n[2]);
			else if (words.Length == 5 && words[0] == "drag") Player.Drag(n[1], n[2], n[3], n[4]);
			else if (words.Length == 2 && words[0] == "wait") Player.Wait(n[1]);
			else if (line.Trim() == "key escape") Player.Back();
			else if (line.Trim() == "background") Player.Background();
			else { Console.WriteLine(Commands); continue; }
			Show();
		}
		if (Engine.quit) Console.WriteLine("The game quit.");
	}

	static void Show()
	{
		Console.WriteLine(string.Format("--- {0:0.00} s ---", Time.time));
		Console.Write(Engine.Describe());
	}
}

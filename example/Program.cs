// Does Unity's part for the main menu, the game's first screen: a 1280x720 screen, a GameObject
// carrying MainMenu with a blank skin, one frame, one frame for each tap given as x,y, one more
// frame. It prints what each frame's GUI pass drew, then the level asked for and whether the game
// asked to quit.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	public static void Main (string[] args) {
		Screen.SetResolution(1280, 720, false);
		new GameObject("MainMenu").AddComponent<MainMenu>().menuskin = new GUISkin();
		Frame("first frame");
		foreach (string arg in args) {
			string[] point = arg.Split(',');
			EngineHost.Tap(float.Parse(point[0], CultureInfo.InvariantCulture), float.Parse(point[1], CultureInfo.InvariantCulture));
			Frame("tap at " + arg);
		}
		Frame("last frame");
		Console.WriteLine("level asked for: " + (Application.loadedLevelName == "" ? "none" : Application.loadedLevelName));
		Console.WriteLine("quit asked: " + (EngineHost.QuitAsked ? "yes" : "no"));
	}

	static void Frame (string name) {
		EngineHost.RunFrame();
		Console.WriteLine(name + " drew:");
		foreach (DrawnItem item in EngineHost.Drawn) {
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} ({1:0}, {2:0}, {3:0}x{4:0}) {5}",
				item.Kind, item.Rect.x, item.Rect.y, item.Rect.width, item.Rect.height, item.Name));
		}
	}
}

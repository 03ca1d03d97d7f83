// Unity's part on this machine: starts a scene, runs frames, and passes the user's typed commands on
// (click, press, release, key, type, tilt, frames, show, quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Host
{
	public class GameHost
	{
		/// <summary>Frames run after each command, so that what it set off can happen (1/3 s).</summary>
		public const int FramesPerCommand = 10;
		readonly TextWriter output;
		/// <summary>What Debug.Log printed; errors and exceptions also go to standard error.</summary>
		public readonly List<string> Log = new List<string>();

		public GameHost(TextWriter output)
		{
			this.output = output;
			Scenes.RegisterAll();
		}

		public bool Quit { get { return Engine.QuitRequested; } }

		public bool Start(string scene)
		{
			Engine.Reset();
			Engine.Log = line =>
			{
				Log.Add(line);
				if (line.StartsWith("error") || line.StartsWith("exception")) Console.Error.WriteLine(line);
				else if (Environment.GetEnvironmentVariable("HOST_VERBOSE") == "1") Console.Error.WriteLine(line);
			};
			if (!Engine.HasScene(scene))
			{
				output.WriteLine("no scene named " + scene + "; scenes: " + string.Join(", ", Engine.SceneNames));
				return false;
			}
			Engine.LoadScene(scene);
			Frames(FramesPerCommand);
			return true;
		}

		/// <summary>Saves PlayerPrefs, as the player does when it ends.</summary>
		public void Stop() { PlayerPrefs.Save(); }

		public void Frames(int n)
		{
			for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Frame();
		}

		/// <summary>Runs one typed command, then a few frames.</summary>
		public void Run(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return;
			string arg = words.Length > 1 ? string.Join(" ", words.Skip(1)) : null;
			switch (words[0])
			{
				case "click": Touch(arg, go => UICamera.Click(go)); break;
				case "press": Touch(arg, go => UICamera.Press(go, true)); break;
				case "release": Touch(arg, go => UICamera.Press(go, false)); break;
				case "key":
					if (words.Length < 3 || !Enum.TryParse(words[1], true, out KeyCode key)) { output.WriteLine("usage: key NAME down|up"); return; }
					Input.SetKey(key, words[2] == "down");
					break;
				case "type":
					UIInput input = Engine.AllObjects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<UIInput>()).LastOrDefault(i => i.selected);
					if (input == null) { output.WriteLine("no input has the focus"); return; }
					input.value = arg ?? "";
					break;
				case "tilt":
					if (words.Length < 4) { output.WriteLine("usage: tilt X Y Z"); return; }
					Input.acceleration = new Vector3(Float(words[1]), Float(words[2]), Float(words[3]));
					break;
				case "frames":
					int n;
					if (arg == null || !int.TryParse(arg, out n)) { output.WriteLine("usage: frames N"); return; }
					Frames(n);
					return;
				case "show": output.WriteLine(Show()); return;
				case "quit": Engine.QuitRequested = true; return;
				default: output.WriteLine("unknown command: " + words[0] + " (click, press, release, key, type, tilt, frames, show, quit)"); return;
			}
			Frames(FramesPerCommand);
		}

		static float Float(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		void Touch(string name, Func<GameObject, bool> touch)
		{
			if (string.IsNullOrEmpty(name)) { output.WriteLine("usage: click|press|release NAME"); return; }
			GameObject go = Find(name);
			if (go == null) { output.WriteLine("nothing active named " + name); return; }
			if (!touch(go)) output.WriteLine(name + " can't be touched now");
		}

		/// <summary>The active object of that name (or whose path ends with it) created last: the one on top.
		/// Else the text on the screen: the label showing it, or the nearest of its parents that takes a tap.</summary>
		public static GameObject Find(string name)
		{
			// NAME#N: the Nth (from 0) of the active objects of that name, in the order made (an item of a row)
			int hash = name.LastIndexOf('#'), nth;
			if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth)) name = name.Substring(0, hash);
			else nth = -1;
			var named = Engine.AllObjects.Where(g => g.activeInHierarchy && (g.name == name || (name.Contains("/") && Path(g).EndsWith(name))));
			GameObject found = nth >= 0 ? named.ElementAtOrDefault(nth) : named.LastOrDefault();
			if (found != null || nth >= 0) return found;
			UILabel label = Engine.AllObjects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<UILabel>())
				.LastOrDefault(l => l.text == name);
			if (label == null) return null;
			for (Transform t = label.transform; t != null; t = t.parent)
				if (t.GetComponents<MonoBehaviour>().Any(m => m is UIEventListener || m is UIButton || Engine.Has(m, "OnClick"))) return t.gameObject;
			return label.gameObject;
		}

		public static string Path(GameObject go)
		{
			var parts = new List<string>();
			for (Transform t = go.transform; t != null; t = t.parent) parts.Add(t.gameObject.name);
			parts.Reverse();
			return string.Join("/", parts);
		}

		/// <summary>The screen: each active label's path and text, and each active sprite's name.</summary>
		public static string Show()
		{
			var sb = new StringBuilder();
			foreach (GameObject root in Engine.AllObjects.Where(g => g.transform.parent == null && g.activeInHierarchy))
				foreach (Component c in root.GetComponentsInChildren<UIWidget>())
				{
					if (c is UILabel label && label.text.Length > 0) sb.AppendLine(Path(c.gameObject) + ": " + label.text);
					else if (c is UISprite sprite && !string.IsNullOrEmpty(sprite.spriteName)) sb.AppendLine(Path(c.gameObject) + " [" + sprite.spriteName + "]");
				}
			return sb.ToString();
		}
	}
}

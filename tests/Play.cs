// Plays the game as a user does: starts the host program, types commands into it, and reads what it prints
// and what it saved in its PlayerPrefs folder, a folder of the test's own.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public sealed class Play : IDisposable
	{
		/// <summary>The frames from the start to PreloadScene's "tap to continue", then the tap.</summary>
		public static readonly string[] ToMainMenu = { "frames 30", "click background" };
		/// <summary>
		/// Each Play gets a new folder, so tests share no saved values; Dispose deletes it.
		/// </summary>
		public readonly string Prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		/// <summary>The host's settings; Unity's Random is seeded, so that each run plays the same.</summary>
		public readonly Dictionary<string, string> Environment = new Dictionary<string, string> { { "UNITY_RANDOM_SEED", "1" } };
		public string Errors { get; private set; } = "";
		public int ExitCode { get; private set; }

		/// <summary>Starts the host at a scene (its start command), types the commands, and returns what it printed.</summary>
		public string Run(string scene, params string[] commands) { return Run(scene, (object[])commands); }

		/// <summary>As Run, where a step may also be an Action, run once the host has done the commands before it
		/// (a `show` is typed for it, so that its screen in the output tells when).</summary>
		public string Run(string scene, params object[] steps)
		{
			string host = typeof(Host.GameHost).Assembly.Location;
			var start = new ProcessStartInfo("dotnet")
			{
				RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
			};
			start.ArgumentList.Add(host);
			if (scene != null) start.ArgumentList.Add(scene);
			start.Environment["UNITY_PLAYERPREFS_DIR"] = Prefs;
			// These are copied after the prefs folder, so an entry here would override it.
			foreach (var pair in Environment) start.Environment[pair.Key] = pair.Value;
			var output = new StringBuilder();
			using (Process p = Process.Start(start))
			{
				// Standard error is drained in the background from the start, so a full error pipe
				// can't stall the host while input is written.
				var error = p.StandardError.ReadToEndAsync();
				int shows = 0, shown = 0;
				foreach (object step in steps)
				{
					string command = step as string ?? "show";
					p.StandardInput.WriteLine(command);
					if (command == "show") shows++;
					if (step is Action act)
					{
						p.StandardInput.Flush();
						// This reads up to the blank line ending each show typed so far, and stops
						// early if the output ends.
						for (string line; shown < shows && (line = p.StandardOutput.ReadLine()) != null; output.AppendLine(line))
							if (line == "") shown++;
						act();
					}
				}
				// Closing input ends the commands; the rest of the output is read after that.
				p.StandardInput.Close();
				output.Append(p.StandardOutput.ReadToEnd());
				// 180000 ms is three minutes.
				Assert.True(p.WaitForExit(180000), "the host did not end");
				Errors = error.Result;
				ExitCode = p.ExitCode;
				return output.ToString();
			}
		}

		/// <summary>What each `show` printed (a blank line ends each).</summary>
		public static string[] Shows(string output)
		{
			// \r is dropped so Windows line endings split too. The piece after the last show is
			// usually empty.
			return output.Replace("\r", "").Split("\n\n");
		}

		/// <summary>From the start (PreloadScene) to the main menu, then the commands.</summary>
		public string FromMainMenu(params string[] commands) { return Run(null, ToMainMenu.Concat(commands).ToArray()); }

		/// <summary>A value the game saved, as PlayerPrefs keeps it; null when it is not saved.</summary>
		public string Saved(string key)
		{
			string file = Path.Combine(Prefs, "prefs.json");
			if (!File.Exists(file)) return null;
			// Strings come back as their text and numbers as raw text, so a saved 1 and a saved
			// "1" read the same.
			using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
				return doc.RootElement.TryGetProperty(key, out JsonElement e) ? (e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText()) : null;
		}

		/// <summary>Sets saved values before a start, as an earlier run would have saved them.</summary>
		public void Save(Dictionary<string, object> values)
		{
			string file = Path.Combine(Prefs, "prefs.json");
			Directory.CreateDirectory(Prefs);
			// This merges into what is already saved. The values read back stay JsonElements and
			// are written out unchanged.
			var all = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, object>>(File.ReadAllText(file)) : new Dictionary<string, object>();
			foreach (var pair in values) all[pair.Key] = pair.Value;
			File.WriteAllText(file, JsonSerializer.Serialize(all));
		}

		public void Dispose()
		{
			if (Directory.Exists(Prefs)) Directory.Delete(Prefs, true);
		}
	}
}

// The other scenes: MainScene's menu, the music switch with the background music, and the logo scene.
using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class SceneTests
	{
		[Fact]
		public void MainSceneMenuOpensAboutWithItsHintHelpSettingAndOffline()
		{
			using (var play = new Play())
			{
				// Every view is closed with an Escape down and up pair before the next button is
				// clicked, so each of the five show commands sees one view at a time. The last
				// show comes after btnOffline and 20 frames.
				var commands = new[] { "click btnSignIn", "click btnAbout" }.Concat(Enumerable.Repeat("click btnTitle", 11))
					.Concat(new[] { "show", "key Escape down", "key Escape up", "click btnHelp", "show", "key Escape down", "key Escape up",
						"click btnSetting", "show", "key Escape down", "key Escape up", "show", "click btnOffline", "frames 20", "show" });
				// The asserts below read shows[i] as the output of the i-th show command: 0 is
				// About, 1 is Help, 2 is Settings, 3 is after closing Settings, and 4 is after
				// Offline.
				string[] shows = Play.Shows(play.Run("MainScene", commands.ToArray()));
				Assert.Contains("ViewAbout(Clone)/labelCopyright: wander", shows[0]);
				Assert.Contains("ItemQA(Clone)/labelQuestion: 1.", shows[1]);
				// Escape has removed the About view by the time Help is shown.
				Assert.DoesNotContain("ViewAbout", shows[1]);
				Assert.Contains("ViewOption(Clone)/tab0/label: 设置", shows[2]);
				Assert.DoesNotContain("ViewOption", shows[3]);
				Assert.Contains("ViewMain/btnOffline", shows[3]);
				Assert.Contains("ViewLevel(Clone)/titleBar/labelCountCoin", shows[4]);
			}
		}

		/// <summary>The background music, as the stand-in's AudioSource records it.</summary>
		static bool MusicPlays()
		{
			// The result comes from the AudioSource on the object tagged for background sound.
			return GameObject.FindGameObjectWithTag(Constant.TAG_SOUND_BACKGROUND).GetComponent<AudioSource>().isPlaying;
		}

		[Fact]
		public void TurningMusicOffStopsItAcrossARestartAndOnPlaysIt()
		{
			// Each run gets its own temporary directory name, put in UNITY_PLAYERPREFS_DIR before
			// any host starts, so settings saved by one run never reach another run.
			string prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_DIR", prefs);
			try
			{
				var host = new GameHost(TextWriter.Null);
				host.Start(Scenes.Start);
				foreach (string c in Play.ToMainMenu) host.Run(c);
				host.Run("click titleBar/btnSetting");
				Assert.True(MusicPlays());
				host.Run("click btnMusic");
				Assert.False(MusicPlays());
				// Stopping this host and building a new one that starts again from Scenes.Start
				// acts as a restart. The music switch can then only survive through saved data.
				host.Stop();

				host = new GameHost(TextWriter.Null);
				host.Start(Scenes.Start);
				foreach (string c in Play.ToMainMenu) host.Run(c);
				// Music is already silent before the settings are opened, which shows that the
				// switch stayed off across the restart.
				Assert.False(MusicPlays());
				host.Run("click titleBar/btnSetting");
				host.Run("click btnMusic");
				Assert.True(MusicPlays());
			}
			finally
			{
				// These steps sit in finally so that a failed assert still resets the engine,
				// clears the variable and removes the directory before the next test.
				Engine.Reset();
				Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_DIR", null);
				if (Directory.Exists(prefs)) Directory.Delete(prefs, true);
			}
		}

		/// <summary>The sound effects played on the object tagged SoundEffect.</summary>
		static int EffectsPlayed()
		{
			// Each sound effect counts as one entry in the oneShots list of the AudioSource on the
			// object tagged for effects.
			return GameObject.FindGameObjectWithTag(Constant.TAG_SOUND_EFFECT).GetComponent<AudioSource>().oneShots.Count;
		}

		[Fact]
		public void SoundEffectsPlayOnlyWithTheSoundSwitchOn()
		{
			string prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_DIR", prefs);
			try
			{
				var host = new GameHost(TextWriter.Null);
				host.Start(Scenes.Start);
				Assert.Equal(1, EffectsPlayed());	// the loading sound
				foreach (string c in Play.ToMainMenu) host.Run(c);
				host.Run("click titleBar/btnSetting");
				host.Run("click btnSound");
				host.Stop();

				host = new GameHost(TextWriter.Null);
				host.Start(Scenes.Start);
				// With sound switched off and saved, the second start records no loading sound, so
				// the count is 0 instead of 1.
				Assert.Equal(0, EffectsPlayed());
			}
			finally
			{
				Engine.Reset();
				Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_DIR", null);
				if (Directory.Exists(prefs)) Directory.Delete(prefs, true);
			}
		}

		[Fact]
		public void TheLogoMovesOnToTheSceneItNamesAfterItsWait()
		{
			var host = new GameHost(TextWriter.Null);
			try
			{
				host.Start("LogoScene");
				// After 120 frames the logo scene is still loaded. After 60 more, 180 in all,
				// TestScene is loaded, so the switch happens somewhere in frames 121 to 180.
				host.Frames(30 * 4);
				Assert.Equal("LogoScene", Engine.LoadedScene);
				host.Frames(30 * 2);
				Assert.Equal("TestScene", Engine.LoadedScene);
			}
			finally { Engine.Reset(); }
		}
	}
}

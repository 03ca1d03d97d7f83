// The scenes of the build, laid out in code: each scene's root objects with the scripts and tags it holds
// (the Unity scenes themselves are not here). Also the tags the prefabs carry.
using System;
using UnityEngine;

namespace Host
{
	public static class Scenes
	{
		public const string Start = Constant.SCENE_NAME_PRELOAD;

		public static void RegisterAll()
		{
			// The screens that stand as their own UI root: the scripts find them by the tag UIRoot.
			foreach (string view in new[] { "ViewPrimary", "ViewLevel", "ViewCar", "ViewResult", "ViewResultAfterWin", "ViewBattleLevel" })
				Engine.PrefabTags[view] = Constant.TAG_UI_ROOT;
			foreach (var pair in new[] {
				new[] { "ViewStore", Constant.TAG_VIEW_STORE }, new[] { "ViewGuide", Constant.TAG_VIEW_GUIDE },
				new[] { "ViewLevelDetail", Constant.TAG_VIEW_LEVEL_DETAIL }, new[] { "ViewPause", Constant.TAG_VIEW_PAUSE },
				new[] { "ViewSignIn", Constant.TAG_VIEW_SIGN_IN }, new[] { "ViewGift", Constant.TAG_VIEW_GIFT },
				new[] { "TitleBarInfo", Constant.TAG_TITLE_BAR_INFO }, new[] { "ItemMask", Constant.TAG_ITEM_MASK },
				new[] { "ItemGuide", Constant.TAG_ITEM_GUIDE }, new[] { "DialogLoading", Constant.TAG_DIALOG_LOADING },
				new[] { "ViewUpgrade", "ViewUpgrade" }, new[] { "ObjPay", Constant.TAG_OBJ_PAY } })
				Engine.PrefabTags[pair[0]] = pair[1];

			Prefabs.RegisterAll();

			Engine.RegisterScene(Constant.SCENE_NAME_PRELOAD, () => Screen<PreloadController>("ViewPreload"));
			Engine.RegisterScene(Constant.SCENE_NAME_COMMON, Common);
			Engine.RegisterScene(Constant.SCENE_NAME_LOADING, () =>
			{
				Screen<LoadingController>("ViewLoading");
				new GameObject("Waiting").AddComponent<Waiting>().transform.parent = GameObject.Find("ViewLoading").transform;
			});
			Engine.RegisterScene(Constant.SCENE_NAME_MAIN, () => Screen<MainController>("ViewMain"));
			// MainScene's offline button: the common scene, opening at the level screen.
			Engine.RegisterScene(Constant.SCENE_NAME_LEVEL, () =>
			{
				SceneConstant.sceneIndex = (int)SceneConstant.SceneEnum.Level;
				Common();
			});
			// The roads that the levels' map ids name.
			foreach (string road in new[] { "S01", "S02", "S03", "S05", "S07", "S08" })
				Engine.RegisterScene(road, Road.Build);
			// S06, the guide race's road (1 lap), is longer, as its Unity scene was: the race tutorial's magnet step
			// shows at 1400 m driven, and its super, input and gravity steps follow before the finish.
			Engine.RegisterScene("S06", () => Road.Build(Road.R6));
			Engine.RegisterScene("LogoScene", () => Screen<Logo>("Logo"));
			// The logo's next scene: the camera that Test's Shake shakes.
			Engine.RegisterScene("TestScene", () =>
			{
				Menu();
				GameObject.FindWithTag("MainCamera").AddComponent<_CameraShake>();
				Engine.SceneRoot("Test").AddComponent<Test>();
			});
		}

		/// <summary>The common scene: its CommonController, on the object tagged CameraBG, makes the screen
		/// that SceneConstant names.</summary>
		static void Common()
		{
			Menu();
			Engine.Place<CommonController>(Engine.SceneRoot("CameraBG", Constant.TAG_CAMERA_BG), null);
		}

		/// <summary>A menu scene whose screen is a script on an object under the panel root.</summary>
		static void Screen<T>(string screen) where T : Component
		{
			GameObject view = Engine.SceneRoot(screen);
			view.transform.parent = Menu().transform;
			Engine.Place<T>(view, null);
		}

		/// <summary>What every menu scene holds: the camera, the sound objects, the UI root with its camera and
		/// its panel root (returned), under which the screens are made.</summary>
		static GameObject Menu()
		{
			GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
			camera.AddComponent<Camera>();
			camera.AddComponent<AudioListener>();
			Sounds();
			GameObject uiRoot = new GameObject("UI Root");
			uiRoot.AddComponent<UIRoot>();
			GameObject uiCamera = new GameObject("Camera");
			uiCamera.transform.parent = uiRoot.transform;
			uiCamera.AddComponent<Camera>();
			uiCamera.AddComponent<UICamera>();
			GameObject panelRoot = new GameObject("PanelRoot") { tag = Constant.TAG_PANEL_ROOT };
			panelRoot.transform.parent = uiRoot.transform;
			panelRoot.AddComponent<UIPanel>();
			return panelRoot;
		}

		/// <summary>The background music and the sound effects: made once, and kept from scene to scene (AlwayAudio).</summary>
		static void Sounds()
		{
			GameObject go = new GameObject("AudioControl");
			Engine.Place<AudioControl>(go, control =>
			{
				control.soundBackgroundPrefab = SoundPrefab("SoundBackground", Constant.TAG_SOUND_BACKGROUND, true);
				control.soundEffectPrefab = SoundPrefab("SoundEffect", Constant.TAG_SOUND_EFFECT, false);
			});
		}

		static GameObject SoundPrefab(string name, string tag, bool music)
		{
			GameObject prefab = Engine.BlankPrefab(name);
			prefab.tag = tag;
			AudioSource source = prefab.AddComponent<AudioSource>();
			source.loop = music;
			source.playOnAwake = false;
			if (music) { source.clip = Resources.Load<AudioClip>("Sounds/BGM"); prefab.AddComponent<TweenVolume>().enabled = false; }
			prefab.AddComponent<AlwayAudio>();
			return prefab;
		}
	}
}

// What the prefabs hold beyond their fields' children, laid out in code (the Unity prefabs are not here): the
// items of their arrays and lists, and the panels that their scripts reach through a parent.
using System;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// RegisterAll only stores one layout per component type in Engine.PrefabContents. It builds
	/// nothing itself.
	/// </summary>
	public static class Prefabs
	{
		/// <summary>
		/// Each layout fills in the children, lists and panels that a script of that type reads.
		/// </summary>
		public static void RegisterAll()
		{
			// A screen's prefab holds one view and one controller: another screen's script is not on it.
			Engine.PrefabCanHold = (go, type) =>
				!(typeof(AbstractView).IsAssignableFrom(type) && go.GetComponents<AbstractView>().Length > 0)
				&& !(typeof(AbstractController).IsAssignableFrom(type) && go.GetComponents<AbstractController>().Length > 0);
			// The title bar (found by its tag when the counts change): its gas counter sits in a panel of its own,
			// which its Awake hides.
			Contents<TitleBarInfoWidget>(bar =>
			{
				bar.tag = Constant.TAG_TITLE_BAR_INFO;
				GameObject panGas = Child(bar, "panGas");
				// With the button, count and time moved under panGas, hiding that one panel hides
				// all three.
				foreach (Component part in new Component[] { bar.btnGas, bar.labelCountGas, bar.labelTime }) part.transform.parent = panGas.transform;
				// it slides out and in as the screens under it change (LevelView, CarView, BattleLevelView...)
				bar.gameObject.AddComponent<SwitchWidget>();
			});
			// The about screen's copyright line is grey until its hidden hint shows.
			Contents<AboutView>(view => view.labelCopyright.color = Color.gray);
			// The level screen. Its page arrows bob, each through a tween on a child.
			Contents<LevelView>(view =>
			{
				// the page grid scrolls inside viewScroll (ItemChapterWidget reads viewScroll as its parent)
				view.itemGrid.transform.parent = view.viewScroll.transform;
				foreach (ImageButtonWidget arrow in new[] { view.imgPrev, view.imgNext })
				{
					// Each arrow gets its own "imgArrow" child, so the sprite and both tweens move
					// that child and not the button itself.
					GameObject tween = Child(arrow, "imgArrow");
					tween.AddComponent<UISprite>().spriteName = "ico_arrow";
					tween.AddComponent<TweenPosition>();
					tween.AddComponent<TweenAlpha>();
				}
			});
			// A locked chapter page's lock panel holds its mask, texts and buy button: unlocking destroys it whole. The
			// panel takes the taps on its buttons, which have no collider of their own.
			Contents<ItemChapterWidget>(chapter =>
			{
				// mask is given as its transform, which is a Component like the others, so one
				// loop moves all five under panLock.
				foreach (Component part in new Component[] { chapter.mask.transform, chapter.labelTitle, chapter.labelDesc, chapter.btnBuyChapter, chapter.btnLockChapter })
					part.transform.parent = chapter.panLock.transform;
				// DestroyImmediate removes the colliders at once rather than at the end of the
				// frame, so nothing set up after this still finds them.
				foreach (Component button in new Component[] { chapter.btnBuyChapter, chapter.btnLockChapter })
					UnityEngine.Object.DestroyImmediate(button.GetComponent<BoxCollider>());
			});
			// A locked level's mask; a level's three medals, each won or not; the detail's award lines' medals and difficulty stars.
			Contents<ItemLevelWidget>(item => item.panMask.AddComponent<UISprite>().spriteName = "img_lock");
			Contents<ItemMedalWidget>(medal =>
			{
				medal.imgMedal.AddComponent<UISprite>().spriteName = "ico_medal";
				medal.background.AddComponent<UISprite>().spriteName = "ico_medal_none";
			});
			// Loads medal0, medal1... one per medal of a level, and appends them to whatever
			// medalList already holds.
			Contents<ItemMedalListWidget>(list => list.medalList.AddRange(Items<ItemMedalWidget>(list, "medal", LevelInfoModel.COUNT_MEDAL_ONE_LEVEL)));
			Contents<ItemAwardWidget>(award =>
			{
				for (int i = 0; i < LevelInfoModel.COUNT_MEDAL_ONE_LEVEL; i++)
				{
					// Named imgMedal0, imgMedal1... in order, so medalList[i] is medal i.
					GameObject medal = Child(award, "imgMedal" + i);
					medal.AddComponent<UISprite>().spriteName = "ico_medal";
					award.medalList.Add(medal);
				}
			});
			Contents<ItemStarListWidget>(stars =>
			{
				// A fixed ten stars, imgStar0 to imgStar9.
				for (int i = 0; i < 10; i++)
				{
					GameObject star = Child(stars, "imgStar" + i);
					star.AddComponent<UISprite>().spriteName = "ico_star";
					stars.starList.Add(star);
				}
			});
			// A button (ImageButtonWidget and the label, icon and mark buttons built on it, a switch) takes its taps
			// through its collider (which Disabled switches off).
			Contents<ImageButtonWidget>(button => button.gameObject.AddComponent<BoxCollider>());
			Contents<SwitchButtonWidget>(button => button.gameObject.AddComponent<BoxCollider>());
			// The garage: the arrows bob through a tween on a child; the performance score switches in and out.
			Contents<CarView>(view =>
			{
				foreach (ImageButtonWidget arrow in new[] { view.btnPrev, view.btnNext })
					Child(arrow, "imgArrow").AddComponent<TweenPosition>().enabled = false;
				view.labelPerformanceScore.gameObject.AddComponent<SwitchWidget>();
			});
			// A class tab is itself the toggle that takes the tap, with its collider and click sound.
			Contents<ItemClassTabWidget>(tab =>
			{
				// The old toggle's object is destroyed before the reference is replaced. Read
				// after the next line, it would already point at the new toggle on the tab.
				UnityEngine.Object.DestroyImmediate(tab.toggle.gameObject);
				tab.toggle = tab.gameObject.AddComponent<UIToggle>();
				tab.gameObject.AddComponent<BoxCollider>();
				tab.gameObject.AddComponent<UIPlaySound>();
			});
			// So is a paint's swatch.
			Contents<ItemPaintWidget>(paint =>
			{
				UnityEngine.Object.DestroyImmediate(paint.toggle.gameObject);
				paint.toggle = paint.gameObject.AddComponent<UIToggle>();
				paint.gameObject.AddComponent<BoxCollider>();
			});
			// The race screen: the lap-time labels (one a lap), and what its buttons send to it.
			Contents<RaceUI_NGUI>(raceUI =>
			{
				// One label per lap up to MAX_CIRCLES, labelTime0 upwards, all under infoPanel.
				raceUI.labelTimes = Items<UILabel>(raceUI.infoPanel.transform, "labelTime", RaceConst.MAX_CIRCLES);
				// the lap counter starts at the first lap (NewLap counts on)
				raceUI.labelLap.text = "1 /";
				// These names are plain strings, so each must follow any rename of the method it
				// names.
				raceUI.btnPause.functionName = "PauseRace";
				raceUI.btnCamera.functionName = "SwitchCameraView";
				raceUI.btnSwitchInput.functionName = "SwitchInputImp";
				raceUI.btnResetCar.functionName = "ResetCar";
				// the video recorder's dot sits in a panel of its own, which the race shows only when recording is on
				raceUI.spriteVideoRec.transform.parent = Child(raceUI, "videoRec").transform;
			});
			// A counter's four digits (RaceUI_NumEx's too), under the part that it hides.
			Contents<RaceUI_Num>(num => num.spriteNums = Items<UISprite>(num.objCached.transform, "num", 4));
			// The option screen's tabs: settings, profile, help, about, feedback; one toggle group, the first tab on.
			Contents<OptionView>(view =>
			{
				// The tab count follows TAB_TITLE_ARRAY. An empty array leaves no tabArray[0] for
				// the line below.
				view.tabArray = Items<ItemOptionTabWidget>(view, "tab", OptionController.TAB_TITLE_ARRAY.Length);
				// Toggles sharing a group number switch each other off. Groups 3, 4 and 5 keep the
				// battle tabs, the option tabs and the heads apart.
				foreach (ItemOptionTabWidget tab in view.tabArray) tab.GetComponent<UIToggle>().group = 4;
				view.tabArray[0].GetComponent<UIToggle>().startsActive = true;
			});
			// The about tab: its data buttons wait hidden until its hidden hint shows them; the copyright title is
			// grey until then.
			Contents<ItemAboutWidget>(about =>
			{
				about.btnClearData.gameObject.SetActive(false);
				about.btnUnlockAll.gameObject.SetActive(false);
				about.labelCopyrightTitle.color = Color.gray;
			});
			// A day of the sign-in: its "got" stamp and today's highlight are sprites, hidden until the day is got or is today.
			Contents<ItemSignInWidget>(day =>
			{
				day.imgGot.AddComponent<UISprite>().spriteName = "img_got";
				day.imgGot.SetActive(false);
				day.imgSelected.AddComponent<UISprite>().spriteName = "img_selected";
				day.imgSelected.SetActive(false);
			});
			// The profile tab: the name input shows its text in a label and hands it to OnNameSubmit; the heads are
			// toggles of one group, each showing its head and, when on, a check mark, and saving it through HeadSelect.
			Contents<ItemProfileWidget>(profile =>
			{
				profile.inputName.label = Child(profile.inputName, "label").AddComponent<UILabel>();
				EventDelegate.Add(profile.inputName.onSubmit, profile.OnNameSubmit);
				// Each head's Name is both its icon's object name and its sprite name.
				foreach (HeadInfo head in HeadInfoData.datas)
				{
					GameObject icon = Child(profile.panIconHeadList.transform, head.Name);
					UIToggle toggle = icon.AddComponent<UIToggle>();
					toggle.group = 5;
					Child(icon.transform, "imgHead").AddComponent<UISprite>().spriteName = head.Name;
					GameObject check = Child(icon.transform, "imgChecked");
					check.AddComponent<UISprite>().spriteName = "img_checked";
					check.SetActive(false);
					icon.AddComponent<HeadSelect>().itemIcon = icon;
					EventDelegate.Add(toggle.onChange, icon.GetComponent<HeadSelect>().OnChange);
					// toggle and check are declared inside the loop, so each closure sees its own
					// head's toggle and mark.
					EventDelegate.Add(toggle.onChange, () => check.SetActive(toggle.value));
				}
			});
			// The battle's rank and rule tabs (OptionCommon): one toggle group, so one tab is on at a time.
			Contents<ItemOptionTabCommonWidget>(tab => tab.GetComponent<UIToggle>().group = 3);
			// A matching player's card: waiting (its text in panWait) until ready (face, names, car and ready marks in panReady).
			Contents<ItemBattlePlayerWidget>(card =>
			{
				card.labelWait.transform.parent = card.panWait.transform;
				foreach (Component part in new Component[] { card.imgHead, card.labelNamePlayer, card.labelNameCar, card.imgCar, card.labelReady, card.imgReady })
					part.transform.parent = card.panReady.transform;
				// Hidden so that a new card shows its waiting text first.
				card.panReady.SetActive(false);
			});
			// The assistant upgrade's next-level panel is a sliding panel, which the main menu's guide lights up.
			Contents<AssistantUpgradeView>(view => view.panLevelNext.AddComponent<SwitchWidget>());
			// The pause and result screens stand as UI roots of their own, over the hidden race screen: each holds the
			// panel root under which its settings (OptionController), gifts and toasts are made.
			Contents<PauseView>(view => Child(view, "PanelRoot").tag = Constant.TAG_PANEL_ROOT);
			Contents<ResultView>(view => Child(view, "PanelRoot").tag = Constant.TAG_PANEL_ROOT);
			// The award screen's medals, one for each won (the others are destroyed), each ringing as it shows.
			Contents<ResultAfterWinView>(view =>
			{
				view.panel.tag = Constant.TAG_PANEL_ROOT;
				for (int i = 0; i < LevelInfoModel.COUNT_MEDAL_ONE_LEVEL; i++)
				{
					GameObject medal = Child(view, "imgMedal" + i);
					medal.AddComponent<UISprite>().spriteName = "ico_medal";
					medal.AddComponent<AudioSource>();
					view.medalList.Add(medal);
				}
			});
			// The talks of the start and of the guide race's end (ViewGuidEnd): each side's face and line sit in that
			// side's panel.
			Contents<SimpleStartGuide>(talk =>
			{
				foreach (Component part in new Component[] { talk.spriteRoleLeft, talk.writerRoleLeft }) part.transform.parent = talk.objRoleLeft.transform;
				foreach (Component part in new Component[] { talk.spriteRoleRight, talk.writerRoleRight }) part.transform.parent = talk.objRoleRight.transform;
				// The chained assignment gives both sides' panels the same parent, panelRole.
				talk.objRoleLeft.transform.parent = talk.objRoleRight.transform.parent = talk.panelRole.transform;
			});
			// The race tutorial: its screen, talk and selectors are seen and tapped through its own camera, which each
			// step turns on and off; the talk's "next" mark sits in the talk; the selectors and the skip button wait hidden.
			Contents<TutorialView>(view =>
			{
				// Everything under the view except the camera object moves under it, so the steps
				// show and hide the lot through that one object.
				foreach (Transform part in view.transform)
					if (part.gameObject != view.cameraObject) part.parent = view.cameraObject.transform;
				foreach (Component part in new Component[] { view.labelChat, view.spriteImgNext }) part.transform.parent = view.objAssistant.transform;
				// cameraObject is in this list too, so the whole screen starts hidden.
				foreach (GameObject part in new[] { view.btnSkip, view.turnLeftCollider, view.turnRightCollider, view.btnSelectorInput, view.btnSelectorCamera,
					view.btnSelectorProp, view.regionSelectorLap.gameObject, view.regionSelectorMode.gameObject, view.cameraObject })
					part.SetActive(false);
			});
		}

		static void Contents<T>(Action<T> lay) where T : Component
		{
			// Assigning by type replaces any earlier layout for the same T.
			Engine.PrefabContents[typeof(T)] = c => lay((T)c);
		}

		static GameObject Child(Component parent, string name)
		{
			GameObject go = new GameObject(name);
			// Setting transform.parent keeps the new object's world position, the origin, rather
			// than placing it at the parent.
			go.transform.parent = parent.transform;
			return go;
		}

		/// <summary>count children named name0, name1...: each a prefab part holding a T.</summary>
		static T[] Items<T>(Component parent, string name, int count) where T : Component
		{
			// A count of zero gives an empty array. An object without a T leaves null in its
			// place.
			T[] items = new T[count];
			for (int i = 0; i < count; i++)
			{
				GameObject go = Engine.SceneRoot(name + i);
				go.transform.parent = parent.transform;
				items[i] = go.GetComponent<T>();
			}
			return items;
		}
	}
}

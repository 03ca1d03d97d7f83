// What the prefabs hold beyond their fields' children, laid out in code (the Unity prefabs are not here): the
// items of their arrays and lists, and the panels that their scripts reach through a parent.
using System;
using UnityEngine;

namespace Host
{
	public static class Prefabs
	{
		public static void RegisterAll()
		{
			// The title bar (found by its tag when the counts change): its gas counter sits in a panel of its own,
			// which its Awake hides.
			Contents<TitleBarInfoWidget>(bar =>
			{
				bar.tag = Constant.TAG_TITLE_BAR_INFO;
				GameObject panGas = Child(bar, "panGas");
				foreach (Component part in new Component[] { bar.btnGas, bar.labelCountGas, bar.labelTime }) part.transform.parent = panGas.transform;
			});
			// The about screen's copyright line is grey until its hidden hint shows.
			Contents<AboutView>(view => view.labelCopyright.color = Color.gray);
			// The level screen (issue 4). Its page arrows bob, each through a tween on a child.
			Contents<LevelView>(view =>
			{
				// the page grid scrolls inside viewScroll (ItemChapterWidget reads viewScroll as its parent)
				view.itemGrid.transform.parent = view.viewScroll.transform;
				foreach (ImageButtonWidget arrow in new[] { view.imgPrev, view.imgNext })
				{
					GameObject tween = Child(arrow, "imgArrow");
					tween.AddComponent<UISprite>().spriteName = "ico_arrow";
					tween.AddComponent<TweenPosition>();
					tween.AddComponent<TweenAlpha>();
				}
			});
			// A locked chapter page's lock panel holds its mask, texts and buy button: unlocking destroys it whole.
			Contents<ItemChapterWidget>(chapter =>
			{
				foreach (Component part in new Component[] { chapter.mask.transform, chapter.labelTitle, chapter.labelDesc, chapter.btnBuyChapter, chapter.btnLockChapter })
					part.transform.parent = chapter.panLock.transform;
			});
			// A locked level's mask; a level's three medals, each won or not; the detail's award lines' medals and difficulty stars.
			Contents<ItemLevelWidget>(item => item.panMask.AddComponent<UISprite>().spriteName = "img_lock");
			Contents<ItemMedalWidget>(medal =>
			{
				medal.imgMedal.AddComponent<UISprite>().spriteName = "ico_medal";
				medal.background.AddComponent<UISprite>().spriteName = "ico_medal_none";
			});
			Contents<ItemMedalListWidget>(list => list.medalList.AddRange(Items<ItemMedalWidget>(list, "medal", LevelInfoModel.COUNT_MEDAL_ONE_LEVEL)));
			Contents<ItemAwardWidget>(award =>
			{
				for (int i = 0; i < LevelInfoModel.COUNT_MEDAL_ONE_LEVEL; i++)
				{
					GameObject medal = Child(award, "imgMedal" + i);
					medal.AddComponent<UISprite>().spriteName = "ico_medal";
					award.medalList.Add(medal);
				}
			});
			Contents<ItemStarListWidget>(stars =>
			{
				for (int i = 0; i < 10; i++)
				{
					GameObject star = Child(stars, "imgStar" + i);
					star.AddComponent<UISprite>().spriteName = "ico_star";
					stars.starList.Add(star);
				}
			});
			// A button takes its taps through its collider (which Disabled switches off).
			foreach (Type button in new[] { typeof(LabelButtonWidget), typeof(ImageButtonWidget), typeof(IconButtonWidget), typeof(SwitchButtonWidget), typeof(MarkButtonWidget) })
				Engine.PrefabContents[button] = c => c.gameObject.AddComponent<BoxCollider>();
			// The garage: the arrows bob through a tween on a child; the performance score switches in and out.
			Contents<CarView>(view =>
			{
				foreach (ImageButtonWidget arrow in new[] { view.btnPrev, view.btnNext })
					Child(arrow, "imgArrow").AddComponent<TweenPosition>().enabled = false;
				view.labelPerformanceScore.gameObject.AddComponent<SwitchWidget>();
			});
			// The option screen's tabs: settings, profile, help, about, feedback.
			Contents<OptionView>(view => view.tabArray = Items<ItemOptionTabWidget>(view, "tab", OptionController.TAB_TITLE_ARRAY.Length));
			// The assistant upgrade's next-level panel is a sliding panel, which the main menu's guide lights up.
			Contents<AssistantUpgradeView>(view => view.panLevelNext.AddComponent<SwitchWidget>());
			// The talks of the start and of the guide race's end: each side's face and line sit in that side's panel.
			Contents<SimpleStartGuide>(RolePanels);
			Contents<ViewGuidEnd>(RolePanels);
		}

		static void RolePanels(SimpleStartGuide talk)
		{
			foreach (Component part in new Component[] { talk.spriteRoleLeft, talk.writerRoleLeft }) part.transform.parent = talk.objRoleLeft.transform;
			foreach (Component part in new Component[] { talk.spriteRoleRight, talk.writerRoleRight }) part.transform.parent = talk.objRoleRight.transform;
			talk.objRoleLeft.transform.parent = talk.objRoleRight.transform.parent = talk.panelRole.transform;
		}

		static void Contents<T>(Action<T> lay) where T : Component
		{
			Engine.PrefabContents[typeof(T)] = c => lay((T)c);
		}

		static GameObject Child(Component parent, string name)
		{
			GameObject go = new GameObject(name);
			go.transform.parent = parent.transform;
			return go;
		}

		/// <summary>count children named name0, name1...: each a prefab part holding a T.</summary>
		static T[] Items<T>(Component parent, string name, int count) where T : Component
		{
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

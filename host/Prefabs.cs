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
			// The title bar's gas counter sits in a panel of its own, which its Awake hides.
			Contents<TitleBarInfoWidget>(bar =>
			{
				GameObject panGas = Child(bar, "panGas");
				foreach (Component part in new Component[] { bar.btnGas, bar.labelCountGas, bar.labelTime }) part.transform.parent = panGas.transform;
			});
			// The main menu's title bar is found by its tag when the counts change.
			Contents<PrimaryView>(view => view.titleBar.tag = Constant.TAG_TITLE_BAR_INFO);
			// The about screen's copyright line is grey until its hidden hint shows.
			Contents<AboutView>(view => view.labelCopyright.color = Color.gray);
			// The option screen's tabs: settings, profile, help, about, feedback.
			Contents<OptionView>(view => view.tabArray = Items<ItemOptionTabWidget>(view, "tab", OptionController.TAB_TITLE_ARRAY.Length));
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

/*
 * Debug button that applies one of three preset paint setups to this object on each click, then
 * advances count and resets it to 0 once it exceeds 3.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour {

	private int count = 0;
	
	void OnGUI()
	{
		if (GUI.Button(new Rect(100, 200, 200, 40), "Change")) {
			switch (count) {
			case 0:
				MaterialFactory.SetupForView(this.gameObject, "Red","Black","V06_Black");
				break;
			case 1:
				MaterialFactory.SetupForView(this.gameObject, "Blue","Blue","V06_White");
				break;
			case 2:
				MaterialFactory.SetupForView(this.gameObject, "Yellow","Brown","V07_Red");
				break;

			}
			if (++count > 3) {
				count = 0;
			}
		}
	}
}

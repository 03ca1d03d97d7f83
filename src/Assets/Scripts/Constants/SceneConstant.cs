/*
 * Keeps the current and previous scene ids as static state and creates the matching controller.
 * Ids are grouped in tens: the id divided by 10 gives the group, and the id modulo 10 gives the
 * branch. ReplaceScene removes the old controller, records the previous id and creates the new
 * scene, while ShowCommonScene stores an index and loads "CommonScene".
 */
using UnityEngine;

public class SceneConstant : MonoBehaviour {
	public enum SceneEnum {
		Primary = 0,
		Level = 10,
		BattleLevel = 11,
		Car = 20
	}
	
	const int SCENE_LEVEL = 10;
	static int sceneCurrent;
	public static int sceneIndex;

	static int sceneLast = 0;
	
	public static void ReplaceScene(AbstractController controller, int? sceneLastVal, int sceneCurrentVal) {
		if (null != controller) {
			controller.Remove(true);
		}
		
		if(null != sceneLastVal) {
			sceneLast = (int)sceneLastVal;
		} else {
			// GetSceneLast steps one group back: 11 gives 0 and 20 gives 10. Scene 0 gives -10,
			// which is clamped to 0 here but not in ShowCommonScene.
			sceneLast = GetSceneLast(sceneCurrentVal);
			if(sceneLast < 0) {
				sceneLast = 0;
			}
		}
		
		sceneCurrent = sceneCurrentVal;
		
		CreateScene(sceneCurrent);
	}
	
	public static void ReplaceLastScene(AbstractController controller) {
		ReplaceScene(controller, null, sceneLast);
	}
	
	public static void CreateScene(int scene) {
		// If no object is tagged CameraBG, null is passed to the Create call.
		CommonController commonController = CommonController;
		switch(scene) {
			case (int)SceneEnum.Primary: PrimaryController.Create(commonController); break;
			
			case (int)SceneEnum.Level: LevelController.Create(commonController); break;
			case (int)SceneEnum.Car: CarController.Create(commonController); break;
			case (int)SceneEnum.BattleLevel: BattleLevelController.Create(commonController); break;
			default: break;
		}
		// sceneIndex is cleared after every CreateScene, even for unknown ids, so the value set by
		// ShowCommonScene lasts only until then.
		sceneIndex = 0;
	}
	
	public static void ShowCommonScene(int scene = (int)SceneEnum.Primary, int branchLast = 0) {
		sceneIndex = scene;
		sceneLast = GetSceneLast(sceneIndex, branchLast);
		Application.LoadLevel("CommonScene");
	}
	
	public static CommonController CommonController {
		get {
			GameObject cameraBG = GameObject.FindGameObjectWithTag("CameraBG");
			if (null == cameraBG) {
				return null;
			}
			return cameraBG.GetComponent<CommonController>();
		}
	}
	
	public static int SceneLast {
		get {
			return sceneLast;
		}
	}
	
	private static int GetSceneLast(int sceneIdx, int branchLast = 0) {
		return (sceneIdx / SCENE_LEVEL - 1) * SCENE_LEVEL + branchLast;
	}
	
	// 取得当前界面branch
	public static int getBranchOfScene(int sceneIndex) {
		return sceneIndex % SCENE_LEVEL;
	}
}

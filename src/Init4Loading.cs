/*
 * Shows a random tip and loads the scene named in Constant.SceneName2Load asynchronously, while
 * Update copies the load progress into the label each frame.
 */
using System;
using UnityEngine;
using System.Collections;

public class Init4Loading : MonoBehaviour
{
	public UILabel txtTip;
	public UILabel txtProgress;
	
	AsyncOperation async;
	int progress = 0;

	void Start () {
		if (null != txtTip) {
			txtTip.text = "提示："+TipInfoModel.GetRandomTip();
		}

		if(!string.IsNullOrEmpty(Constant.SceneName2Load)){
			StartCoroutine (loadScene (Constant.SceneName2Load));
		}
	}

	IEnumerator loadScene(String secenName){
		//异步进度条   
		async = Application.LoadLevelAsync (secenName);   
		yield return async;
	}

	void Update () {		
		//异步进度条   
		if (async != null ) {   
			// The cast truncates, so progress 0.456 shows 45%.
			progress = (int)(async.progress *100);   
		}

		if (null != txtProgress) {
			txtProgress.text = progress+"%";
		}
	}
}

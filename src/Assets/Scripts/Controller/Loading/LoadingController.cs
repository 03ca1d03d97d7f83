/*
 * Runs the loading scene between other scenes. Awake releases cached cars and materials and
 * unloads unused assets. Start plays the loading sound after 0.6 seconds and, if
 * Constant.SceneName2Load is set, loads that scene asynchronously. Update shows the load's
 * progress as a percentage through LoadingView.
 */
using System;
using System.Collections;
using UnityEngine;

public class LoadingController : AbstractController {
	
	private LoadingView loadingView;
    //当前加载状态
#pragma warning disable 0114
    private AsyncOperation async;
#pragma warning restore 0114
    private int progress = 0;

	private void Awake()
    {
        ReleaseAllResources();
        loadingView = GetComponent<LoadingView>();
	}
	
	private void Start()
    {
        Invoke("StartInvoke",0.6f);
        if (!String.IsNullOrEmpty(Constant.SceneName2Load))
        {
            StartCoroutine(loadScene(Constant.SceneName2Load));
        }
	}

    protected void StartInvoke()
    {
        AudioUtil.PlaySoundEffect(loadingView.soundLoading);
    }

    IEnumerator loadScene(String secenName)
    {
        // Waiting for the end of the frame lets the current frame finish rendering before the load
        // begins.
        yield return new WaitForEndOfFrame();
        async = Application.LoadLevelAsync(secenName);
        yield return async;
    }

    public override void Update()
    {
        if (async != null)
        {
            // AsyncOperation.progress runs from 0 to 1, so 0.45 shows as 45; until the load
            // starts, the view keeps showing 0.
            progress = (int)(async.progress * 100);
        }
        loadingView.RefreshProgress(progress);
    }

    public override void Back(GameObject button)
    {
        Debug.Log("loading");
    }

    /// <summary>
    /// Garbage collection runs after the factories release their objects, and UnloadUnusedAssets
    /// runs last so assets they held can be freed.
    /// </summary>
    public static void ReleaseAllResources()
    {
        //释放车
        CarFacotry.RelleaseAll();
        //释放材质
        MaterialFactory.ReleaseAll();
        //清除内存
        GC.Collect();
        // 清除资源缓存
        Resources.UnloadUnusedAssets();
    }

	    
    private void OnDestroy()
	{
	}
}

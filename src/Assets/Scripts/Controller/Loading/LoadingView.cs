/*
 * Loading-screen view: it shows the localized caption, one random tip chosen in Start, and the
 * percentage LoadingController passes each frame, so 45 reads "45%".
 */
using UnityEngine;

public class LoadingView : AbstractView {
	
	public UILabel labelTip;
	public UILabel labelLoading;
    public UILabel labelProgress;
    public AudioClip soundLoading;
    
	void Awake()
    {
        labelLoading.text = i18n.GetString(474);
	}
	
	void Start()
    {

        labelTip.text = TipInfoModel.GetRandomTip();
	}
	
	void Update () {
	}
	

    public void RefreshProgress(int progress) {
        labelProgress.text = progress + "%";
    }
}

/*
 * Preload-screen view: Awake sets the localized loading caption, and RefreshProgress writes the
 * percentage that PreloadController reports while CommonScene loads.
 */
using UnityEngine;

public class PreloadView : AbstractView 
{
    public GameObject background;
	public UILabel labelLoading;
    public UILabel labelProgress;
    public AudioClip soundLoading;
    public UITexture texLogo;
    public UILabel labelTitle;
    public UILabel labelContent;

	void Awake()
    {
        labelLoading.text = i18n.GetString(474);
	}
	
	void Start()
    {
	}

    public void RefreshProgress(int progress)
    {
        // Unlike labelLoading, this prefix is a literal string and not an i18n lookup, so it stays
        // the same whatever the language; 37 shows the prefix followed by "37%".
        labelProgress.text = "加载中\u00AD... " + progress + "%";
    }
}

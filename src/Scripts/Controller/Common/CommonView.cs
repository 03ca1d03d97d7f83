/*
 * Swaps the far lightmaps in the first three lightmap slots between a platform texture set for the
 * operate view and a garage set for the background view.
 */
using UnityEngine;

public class CommonView : AbstractView {

	public Texture2D lightmapGarageFar0;
	
	public Texture2D lightmapGarageFar1;
	
	public Texture2D lightmapGarageFar2;
	
	public Texture2D lightmapPlatformFar0;
	
	public Texture2D lightmapPlatformFar1;
	
	public Texture2D lightmapPlatformFar2;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    public void ShowOperateView() {
		if (null != lightmapPlatformFar0 && null != lightmapPlatformFar1) {
			// Edits the array read from LightmapSettings and assigns it back, since the change
			// takes effect only on assignment; at least three lightmap slots must exist.
			LightmapData[] lightmaps = LightmapSettings.lightmaps;
			lightmaps[0].lightmapFar = lightmapPlatformFar0;
			lightmaps[1].lightmapFar = lightmapPlatformFar1;
			lightmaps[2].lightmapFar = lightmapPlatformFar2;
			LightmapSettings.lightmaps = lightmaps;
		}
	}
	
	public void ShowBackgroundView() {
		if (null != lightmapGarageFar0 && null != lightmapGarageFar1) {
			LightmapData[] lightmaps = LightmapSettings.lightmaps;
			lightmaps[0].lightmapFar = lightmapGarageFar0;
			lightmaps[1].lightmapFar = lightmapGarageFar1;
			lightmaps[2].lightmapFar = lightmapGarageFar2;
			LightmapSettings.lightmaps = lightmaps;
		}
	}
}

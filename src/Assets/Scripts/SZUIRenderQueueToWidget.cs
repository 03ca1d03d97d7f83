/*
 * Every frame, in edit mode too, sets this renderer's shared material render queue to the widget
 * draw call's queue plus rendererQOffset. With runOnlyOnce, it disables itself after its first
 * play-mode update.
 */
using UnityEngine;

/// <summary>
/// SpriteStudio 用于解决 UIWidget 和 SZSS 间层次排序的。
/// 
/// 这个组件，比较丑陋，除非的确有必要。否则不要放在层级关系中。
/// 
/// </summary>
[ExecuteInEditMode]
class SZUIRenderQueueToWidget : MonoBehaviour
{
	public UIWidget widget;

	public bool runOnlyOnce = false;

	public int rendererQOffset = 3000;

	void Update()
	{
		Renderer r = this.renderer;

		if (this.widget == null)
		{
			this.widget = this.GetComponent<UIWidget>();
		}

		if (this.widget != null
			&& this.widget.drawCall != null
			&& r != null)
		{

			int offsetedQueue = this.widget.drawCall.renderQueue + this.rendererQOffset;
			// With the default offset, a draw call queue of 3000 gives 6000. A sum of zero or less
			// leaves the material unchanged.
			if (offsetedQueue > 0)
			{
				r.sharedMaterial.renderQueue = offsetedQueue;
			}
		}

		if (this.runOnlyOnce && Application.isPlaying)
		{
			this.enabled = false;
		}
	}


}

/*
 * Shows one level tile in a three-column level grid and opens that level's detail when the tile is
 * tapped. Create instantiates the prefab, places it by index and calls Init, which stores the
 * level, its index and the car-select callback, then runs ShowInfo once. ShowInfo lays out the
 * tile for a career level, a special level or an empty slot, and calls Unlock for unlocked levels.
 * Unlock and HighLight both read info, so they need Init to have run first. A tap runs ShowDetail,
 * which hides the level view's main panel and, a moment later, creates the detail controller with
 * the same level and callback.
 */
using System;
using UnityEngine;

public class ItemLevelWidget : AbstractWidget
{
    /// <summary>
    /// Level shown by this tile; null makes ShowInfo render an empty slot and makes ShowDetail
    /// ignore taps.
    /// </summary>
    private LevelInfo info;
    private int index;
    private UIEventListener.VoidDelegate delShowCarSelect;

    private static Color COLOR_NEW = new Color(0, 1, 1);
    private static Color COLOR_SPECIAL = new Color(1, 1, 0, 0.8f);

    public UISprite backgroundMain;
    public UISprite backgroundLabel;
    public UISprite backgroundMode;
    public UISprite imgSelected;
    public UILabel labelSerialNum;
    public GameObject panMask;
    public ItemMedalListWidget panMedal;

    private UITexture textureHighlight;
    private GameObject objEffect;

    private void Awake()
    {
        // ShowDetail is handed to SetDelegate before Init runs; it checks info itself, so a tap
        // before Init does nothing.
        SetDelegate(ShowDetail);
    }

    public override void Start()
    {

    }

    private void ShowInfo(LevelInfo info)
    {
        if (info != null)
        {
            backgroundMain.spriteName = info.MapImg;

            // Career tile: the label is the serial number plus the mode name, and the label
            // background follows the label's width with 16 units of padding, so a 100-wide label
            // gets a 116-wide background. The selection marker stays only on the lowest unpassed
            // career level and is destroyed on every other tile.
            if (info.IsCareerLevel)
            {
                labelSerialNum.text = info.SerialNum + " " + i18n.GetString(info.ModeInfo.NameId);
                backgroundLabel.width = labelSerialNum.width + 16;
                backgroundMode.spriteName = info.ModeInfo.ImgLevelBG;

                if (LevelInfoModel.MinUnpassCareerLevel == null || info.Id != LevelInfoModel.MinUnpassCareerLevel.Id)
                {
                    Destroy(imgSelected.gameObject);
                }
                else
                {
                    imgSelected.gameObject.SetActive(true);
                }
            }
            else if (info.IsSpecialLevel)
            {
                // Special tile: the label background becomes a centred, translucent bar as wide as
                // the tile, with the car name in black, and both the selection marker and the mode
                // background are dropped.
                backgroundLabel.gameObject.SetActive(true);
                backgroundLabel.pivot = UIWidget.Pivot.Center;
                backgroundLabel.transform.localPosition = new Vector3(0, 0, 0);
                backgroundLabel.spriteName = "bg_pure";
                backgroundLabel.width = backgroundMain.width;
                backgroundLabel.color = COLOR_SPECIAL;
                Destroy(imgSelected.gameObject);

                labelSerialNum.color = new Color(0, 0, 0);
                labelSerialNum.pivot = UIWidget.Pivot.Center;
                labelSerialNum.transform.localPosition = new Vector3(0, -2, 0);
                labelSerialNum.text = i18n.GetString(info.CarInfo.NameId);
                Destroy(backgroundMode.gameObject);
            }

            // Locked levels lose the medal row; unlocked ones get the unlock styling and their
            // earned medal count.
            if (info.LockedLevel)
            {
                Destroy(panMedal.gameObject);
            }
            else
            {
                Unlock();
                panMedal.SetMedal(info.CountMedal);
            }
        }
        else
        {
            // No level: the tile is made invisible and its children are removed.
            // GetComponentsInChildren includes this object's own transform at index 0, so starting
            // at 2 keeps the root and the first child it returns.
            backgroundMain.alpha = 0;
            var children = this.gameObject.GetComponentsInChildren<Transform>();
            for (int i = 2; i < children.Length; i++)
            {
                Destroy(children[i].gameObject);
            }
        }
    }

    private void ShowDetail(GameObject button)
    {
        if (info != null)
        {
            // Only unlocked levels open. The grid index is stored in GameSettings before the
            // detail is created.
            if (!info.LockedLevel)
            {
                GameObject.FindGameObjectWithTag("UIRoot").GetComponent<LevelView>().HidePanMain();
                GameSettings.IndexLevelItem = index;
                // Invoke finds the method by its name, so renaming ShowDetailInvoke breaks the
                // delayed call without any compile error.
                Invoke("ShowDetailInvoke", 0.1f);
            }
        }
    }

    protected void ShowDetailInvoke()
    {
        LevelDetailController.Create(info, delShowCarSelect);
    }

    /// <summary>
    /// Removes the lock mask and adds the unlocked look. The Contains check keeps the new-level
    /// suffix from being appended twice if Unlock runs again, and the objEffect null check keeps a
    /// second scan effect from spawning.
    /// </summary>
    public void Unlock()
    {
        if (!info.LockedLevel)
        {
            Destroy(panMask);

            // Belong is compared with the enum member's name as a string.
            if (info.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString()))
            {
                if (!info.LockedLevel && info.IsNew)
                {
                    backgroundLabel.color = COLOR_NEW;
                    if (!labelSerialNum.text.Contains(i18n.GetString(570) + i18n.GetString(191) + i18n.GetString(571)))
                    {
                        labelSerialNum.text += i18n.GetString(570) + i18n.GetString(191) + i18n.GetString(571);
                    }
                }
            }
            else if (info.Belong.Equals(LevelInfo.LevelModeEnum.special.ToString()))
            {
                if (!info.LockedLevel && null == objEffect)
                {
                    objEffect = ParticleConstant.ShowEffectBtnScan(
                        gameObject, backgroundLabel.gameObject, labelSerialNum, 0.1f, -0.2f, backgroundLabel.width / 100f * 1.59f, new Vector3(-backgroundMain.width / 2, 0, 0));
                }
            }
        }
    }

    public void HighLight()
    {
        if (info.Belong.Equals(LevelInfo.LevelModeEnum.special.ToString()))
        {
            if (!info.LockedLevel && GameSettings.GetLevelNewUnlock(info))
            {
                // The new-unlock flag is cleared at once, so the flash plays only once per unlock.
                GameSettings.SetLevelNewUnlock(info, false);

                // A 280 by 120 texture at depth 12 starts opaque and fades to clear after a 0.1 s
                // delay over 0.5 s.
                textureHighlight = NGUITools.AddWidget<UITexture>(gameObject);
                textureHighlight.depth = 12;
                textureHighlight.width = 280;
                textureHighlight.height = 120;
                textureHighlight.color = new Color(1, 1, 1, 1);
                TweenAlpha tween = textureHighlight.gameObject.AddComponent<TweenAlpha>();
                tween.from = 1;
                tween.to = 0;
                tween.method = UITweener.Method.EaseInOut;
                tween.delay = 0.1f;
                tween.duration = 0.5f;
                // Removes the flash once the fade is done: 0.5 + 0.1 = 0.6 s.
                Invoke("HighLightInvoke", tween.duration + tween.delay);
            }
        }
    }

    protected void HighLightInvoke()
    {
        Destroy(textureHighlight.gameObject);
    }

    public ItemLevelWidget Init(LevelInfo info, int index, UIEventListener.VoidDelegate delShowCarSelect)
    {
        this.info = info;
        this.index = index;
        this.delShowCarSelect = delShowCarSelect;
        AdaptView();  
        ShowInfo(info);
        return this;
    }

    public static ItemLevelWidget Create(GameObject parent, int index, LevelInfo info, UIEventListener.VoidDelegate delShowCarSelect)
    {
        GameObject tree = Instantiate(Resources.Load("Prefab/Component/ItemLevel")) as GameObject;
        tree.transform.parent = parent.transform;
        // Three tiles per row, 300 apart across and 146 apart down: index 4 sits in column 1, row
        // 1, at (0, -36).
        tree.transform.localPosition = new Vector3(-300 + 300 * (index % 3), 110 - 146 * (index / 3), 0);
        tree.transform.localScale = parent.transform.localScale;
        tree.transform.localEulerAngles = parent.transform.localEulerAngles;
        return tree.GetComponent<ItemLevelWidget>().Init(info, index, delShowCarSelect);
    }
}

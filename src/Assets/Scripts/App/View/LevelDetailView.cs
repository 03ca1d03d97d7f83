/*
 * Fills the level-detail panel from a LevelInfo. Awake sets the fixed titles from i18n.
 * SetLevelInfo writes the chapter line according to the level's mode, then the map, difficulty
 * stars, players, game mode, awards and car limit. It then waits for the panel's slide-in before
 * adding a focus effect around the mode. UpdateHeroInfo depends on SetLevelInfo having run first,
 * because the hero item is created there.
 */
using UnityEngine;

public class LevelDetailView : AbstractView
{
    private LevelInfo levelInfo;

    private GameObject itemHero;

    public UILabel labelChapter;
    public UILabel labelMap;
    public UILabel labelDirectionAndRound;
    public UISprite imgMap;
    /** 难度 */
    public UILabel labelHard;
    public ItemStarListWidget itemStarList;
    /**　玩家 */
    public UILabel labelPlayer;
    public GameObject itemPlayerList;
    /** 模式 */
    public UISprite imgMode;
    public UILabel labelMode;
    public UILabel labelModeDesc;
    /** 奖励 */
    public UILabel labelAwardTitle01;
    public UILabel labelAwardTitle02;
    public UILabel labelAwardTitle03;
    public UILabel labelAwardTitle04;
    public GameObject itemAwardList;
    public UILabel labelCar;
    public LabelButtonWidget btnChoose;

    private void Awake()
    {
        labelHard.text = i18n.GetString(260);
        labelPlayer.text = i18n.GetString(261);
        labelAwardTitle01.text = i18n.GetString(243);
        labelAwardTitle02.text = i18n.GetString(244);
        labelAwardTitle03.text = i18n.GetString(245);
        labelAwardTitle04.text = i18n.GetString(246);
        btnChoose.SetLabel(i18n.GetString(298));
    }

    private void Start()
    {
    }

    public void UpdateHeroInfo()
    {
        itemHero.GetComponent<ItemPlayerWidget>().UpdateHeroInfo();
    }
    
    public void SetDelSelectCar(UIEventListener.VoidDelegate del)
    {
        btnChoose.SetDelegate(del);
    }

    public void SetLevelInfo(LevelInfo info)
    {
        levelInfo = info;
        // Career levels show the chapter name and serial number. Special levels show the car name
        // between strings 570 and 571. Any other Belong value leaves labelChapter unchanged.
        if (info.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString()))
        {
            labelChapter.text = i18n.GetString(info.ChapterId) + " " + info.SerialNum;
        }
        else if (info.Belong.Equals(LevelInfo.LevelModeEnum.special.ToString()))
        {
            labelChapter.text = i18n.GetString(190) + i18n.GetString(570) + i18n.GetString(info.CarInfo.NameId) + i18n.GetString(571);
        }
        labelMap.text = i18n.GetString(info.NameMapId);
        labelDirectionAndRound.text = info.DirectionAndRound;
		imgMap.spriteName = info.MapImg;
		itemStarList.SetStarCount(info.Difficulty);
        // The hero always takes slot 0, and opponents take slots 1 to n in PlayerArray order.
        itemHero = ItemPlayerWidget.Create(itemPlayerList, 0, true, null);//默认是玩家
        for (int i = 0; i < info.PlayerArray.Length; i++)
        {
            ItemPlayerWidget.Create(itemPlayerList, i + 1, false, info.PlayerArray[i]);
        }
        imgMode.spriteName = info.ModeInfo.Img;
        labelMode.text = i18n.GetString(info.ModeInfo.NameId);
        // Places the description just right of the mode label, keeping its own y and z. For
        // example, a mode label at x 20 with width 80 puts the description at x 105.
        labelModeDesc.transform.localPosition = new Vector3(0, labelModeDesc.transform.localPosition.y, labelModeDesc.transform.localPosition.z) + new Vector3(labelMode.transform.localPosition.x + labelMode.width + 5, 0, 0);
        labelModeDesc.text = i18n.GetString(570) + info.GetConditionPassShow() + i18n.GetString(571);

        // 奖励
        ItemAwardWidget.Create(itemAwardList, info);

        labelCar.text = levelInfo.GetCarLimitShow();

        float delayTime = 0;
        SwitchWidget switchWidget = GetComponent<SwitchWidget>();
        if (null != switchWidget)
        {
            // The focus effect waits until the slide-in has finished. For example, a Duration of
            // 0.5 gives a delay of 0.7 s, and with no SwitchWidget the delay is 0.
            delayTime = switchWidget.Duration + 0.2f;
        }
        Invoke("SetLevelInfoInvoke", delayTime);
    }

    protected void SetLevelInfoInvoke()
    {
        // The effect is attached to the mode sprite's parent, with labelMode passed along with it.
        ParticleConstant.ShowEffectFocus(imgMode.transform.parent.gameObject, imgMode.transform.parent, labelMode, null);
    }
}

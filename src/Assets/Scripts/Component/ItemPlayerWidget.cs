/*
 * Shows one racer row before a race, either the hero from GameSettings or a computer player from
 * PlayerInfo. Create calls Init right after instantiating, before Unity runs Start, so Start can
 * fill the row from the stored flag and info. UpdateHeroInfo refreshes the hero's name and head
 * later on.
 */
using UnityEngine;

public class ItemPlayerWidget : AbstractWidget
{
    private bool isHero;
    private PlayerInfo info;
    private Color COLOR_HERO = new Color(1, 0.8f, 0);

    public UISprite imgHead;
    public UILabel labelPlayer;
    public UILabel labelCar;

    public override void Start()
    {
        base.Start();
        if (isHero)
        {
            imgHead.spriteName = GameSettings.HeroHead;
            labelPlayer.text = GameSettings.HeroName;
            labelPlayer.color = COLOR_HERO;
            // Destroys only the UILabel component; its GameObject stays.
            Destroy(labelCar);
        }
        else
        {
            imgHead.spriteName = info.ImgHead;
            // The player name is followed by the car name, wrapped in strings 570 and 571.
            labelPlayer.text = info.Name + i18n.GetString(570) + i18n.GetString(info.CarInfo.NameId) + i18n.GetString(571);
            labelCar.text = i18n.GetString(info.CarInfo.NameId);
        }
    }

    public void Init(bool isHero, PlayerInfo info)
    {
        this.isHero = isHero;
        this.info = info;
    }

    public static GameObject Create(GameObject parent, int index, bool isHero, PlayerInfo info)
    {
        GameObject tree = Instantiate(Resources.Load("Prefab/Component/ItemPlayer")) as GameObject;
        tree.transform.parent = parent.transform;
        // Rows are placed 25 units apart going down.
        tree.transform.localPosition = new Vector3(0, -25 * index, 0);
        tree.transform.localScale = parent.transform.localScale;
        tree.transform.localEulerAngles = parent.transform.localEulerAngles;
        tree.GetComponent<ItemPlayerWidget>().Init(isHero, info);
        return tree;
    }

    public void UpdateHeroInfo()
    {
        // Non-hero rows are left unchanged.
        if (isHero)
        {
            imgHead.spriteName = GameSettings.HeroHead;
            labelPlayer.text = GameSettings.HeroName;
        }
    }
}

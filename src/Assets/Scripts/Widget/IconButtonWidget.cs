/*
 * Shows a price on a button. ShowCurrencyContent looks up a BuyInfo and picks a layout by its
 * currency type: coin and diamond show an icon next to a left-pivoted amount, while RMB hides the
 * icon and centres the amount followed by a localized suffix. When the background sprite is
 * IMG_BG_1, the icon and label get fixed x positions for each currency type. ShowLabelContent
 * replaces the price with plain centred text.
 */
using UnityEngine;

public class IconButtonWidget : ImageButtonWidget
{
    /// <summary>
    /// Sprite names are taken from the enum member names.
    /// </summary>
    private static string IMG_COIN = GameData.ItemImgEnum.item_coin.ToString();

    private static string IMG_DIAMOND = GameData.ItemImgEnum.item_diamond.ToString();

    private const string IMG_BG_0 = "btn_small_color";

    private const string IMG_BG_1 = "btn_small2_color";

    public UISprite icon;

    public UILabel label;

    public UILabel labelSub;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetLabel(string txt)
    {
        label.text = txt;
    }

    public void SetLabel(int labelId)
    {
        SetLabel(i18n.GetString(labelId));
    }

    public void SetLabelSub(string txt)
    {
        labelSub.text = txt;
    }

    public void SetLabelSub(int labelId)
    {
        SetLabelSub(i18n.GetString(labelId));
    }

    public void ShowCurrencyContent(int buyId)
    {
        // If the id has no BuyInfo, the null is passed on and the button stays unchanged.
        BuyInfo buyInfo = BuyInfoModel.GetInfo(buyId);
        ShowCurrencyContent(buyInfo);
    }

    public void ShowCurrencyContent(BuyInfo info)
    {
        // A null info, or a currency type matching none of the three branches, leaves the button
        // unchanged.
        if (info != null)
        {
            //金币货币
            if (info.TypeCurrency.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
            {
                //图片信息
                icon.gameObject.SetActive(true);
                icon.spriteName = IMG_COIN;
                //文本信息
                label.pivot = UIWidget.Pivot.Left;
                label.text = info.Currency.ToString();
                //微调布局
                if (imgBG.spriteName.Equals(IMG_BG_1))
                {
                    icon.transform.localPosition = new Vector3(-35f, icon.transform.localPosition.y, icon.transform.localPosition.z);
                    label.transform.localPosition = new Vector3(-23f, label.transform.localPosition.y, label.transform.localPosition.z);
                }
            }
            //钻石货币
            else if (info.TypeCurrency.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
            {
                //图片信息
                icon.gameObject.SetActive(true);
                icon.spriteName = IMG_DIAMOND;
                //文本信息
                label.pivot = UIWidget.Pivot.Left;
                label.text = info.Currency.ToString();
                //微调布局
                if (imgBG.spriteName.Equals(IMG_BG_1))
                {
                    icon.transform.localPosition = new Vector3(-20f, icon.transform.localPosition.y, icon.transform.localPosition.z);
                    label.transform.localPosition = new Vector3(-2f, label.transform.localPosition.y, label.transform.localPosition.z);
                }
            }
            //RMB货币
            else if (info.TypeCurrency.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
            {
                //文本信息
                icon.gameObject.SetActive(false);
                label.pivot = UIWidget.Pivot.Center;
                label.text = info.Currency + i18n.GetString(574);
                //微调布局
                if (imgBG.spriteName.Equals(IMG_BG_1))
                {
                    label.transform.localPosition = new Vector3(0f, label.transform.localPosition.y, label.transform.localPosition.z);
                }
            }
        }
    }

    public void ShowLabelContent(string txt)
    {
        // Destroy receives the UISprite component, not its GameObject, so only the sprite
        // component is removed.
        Destroy(icon);
        label.pivot = UIWidget.Pivot.Center;
        label.transform.localPosition = new Vector3(0f, -3f, 0f);
        label.text = txt;
    }
}

/*
 * Builds one day's tile in the daily sign-in grid from a prefab and fills it from the
 * DailyInfoData row at the same index. Each tile is shown as already claimed, as claimable now, or
 * as pending, by comparing its index with the number of days signed so far. Create places the tile
 * and calls ShowItem. Only the claimable tile is returned, so the caller keeps that reference and
 * calls SetStateGetted on it once the sign-in handler has run.
 */
using UnityEngine;

public class ItemSignInWidget : AbstractWidget
{
    public UIWidget background;
    public GameObject imgGot;
    public GameObject imgSelected;
    public UISprite imgItem;
    public UILabel labelTitle;
    public UILabel labelItem;

    public override void Start()
    {
        base.Start();
    }

    /// <summary>
    /// index is zero-based, so the title shows index + 1. Returns this only when index equals
    /// signInCount and isNeedSignIn is true, and null otherwise. For example, with signInCount 3,
    /// tiles 0 to 2 show as got, tile 3 is claimable if sign-in is needed (otherwise also got), and
    /// tiles 4 onward stay plain.
    /// </summary>
    public ItemSignInWidget ShowItem(UIEventListener.VoidDelegate delSignIn, int index, int signInCount, bool isNeedSignIn)
    {
        DailyInfo daily = DailyInfoData.datas[index];

        labelTitle.text = string.Format(i18n.GetString(1), index + 1);
        imgItem.spriteName = daily.AwardImg;
        // Car awards show only their description text; every other award type also shows its count
        // through format string 2.
        if (daily.AwardType.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            labelItem.text = i18n.GetString(daily.AwardDescId);
        }
        else
        {
            labelItem.text = string.Format(i18n.GetString(2), i18n.GetString(daily.AwardDescId), daily.AwardCount);
        }

        if (index < signInCount)
        {
            imgGot.SetActive(true);
        }
        else if (index == signInCount)
        {
            if (isNeedSignIn)
            {
                // The collider is enabled so that the click reaches the UIEventListener handler
                // set below.
                GetComponent<BoxCollider>().enabled = true;
                imgSelected.SetActive(true);
                UIEventListener.Get(gameObject).onClick = delSignIn;

                ParticleConstant.ShowEffectPropBG01(gameObject, transform.parent, imgItem.gameObject, background);

                return this;
            }
            else
            {
                imgGot.SetActive(true);
            }
        }

        return null;
    }

    /// <summary>
    /// Reverses the claimable setup from ShowItem: the tile can no longer be clicked and shows the
    /// got image instead of the selected one.
    /// </summary>
    public void SetStateGetted()
    {
        GetComponent<BoxCollider>().enabled = false;
        imgSelected.SetActive(false);
        UIEventListener.Get(gameObject).onClick = null;

        imgGot.SetActive(true);
    }

    public static ItemSignInWidget Create(GameObject parent, int index, UIEventListener.VoidDelegate delSignIn, int signInCount, bool isNeedSignIn)
    {
        GameObject prefab = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemSignIn"));
        prefab.transform.parent = parent.transform;

        // The first four tiles form the top row at y 70 with x at -240, -80, 80 and 240. Index 4
        // onward goes to the row at y -90 starting at x -160, so index 5 lands at x 0.
        if (index < 4)
        {
            prefab.transform.localPosition = new Vector3(-240 + 160 * index, 70, 0);
        }
        else
        {
            prefab.transform.localPosition = new Vector3(-160 + 160 * (index - 4), -90, 0);
        }
        // Copies the parent's scale and rotation so the new tile matches the grid it was added to.
        prefab.transform.localScale = parent.transform.localScale;
        prefab.transform.localEulerAngles = parent.transform.localEulerAngles;

        return prefab.GetComponent<ItemSignInWidget>().ShowItem(delSignIn, index, signInCount, isNeedSignIn);
    }
}

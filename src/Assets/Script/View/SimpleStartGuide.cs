/*
 * Plays a scripted dialogue from a prefab. Create instantiates it under the given parent or the
 * PanelRoot object, and PrepareRoleMsg loads a scene's chat lines and shows the first. Each mask
 * click after a line has finished writing shows the next line or, after the last one, calls the
 * finished handler with null.
 */
using UnityEngine;
public class SimpleStartGuide : AbstractWidget {
    public GameObject panelRole;
    public UISprite spriteRoleLeft;
    public RaceUI_LabelWriter writerRoleLeft;
    public GameObject objRoleLeft;
    public UISprite spriteRoleRight;
    public RaceUI_LabelWriter writerRoleRight;
    public GameObject objRoleRight;
    public GameObject objMask;
    public UILabel labelTip;
    
    private AssistantChatInfo[] chatArray;
    private int currentChatIndex;
    private bool currentMsgFinished;
    private UIEventListener.VoidDelegate handler;

    public static void Create(GameObject parent, string scene, UIEventListener.VoidDelegate callback)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewGuidStart"));
        GameObject newParent = (null != parent) ? parent : GameObject.FindGameObjectWithTag("PanelRoot");
        // Copies the parent's local position, scale and rotation onto the new object as its own
        // local values.
        obj.transform.parent = newParent.transform;
        obj.transform.localPosition = newParent.transform.localPosition;
        obj.transform.localScale = newParent.transform.localScale;
        obj.transform.localEulerAngles = newParent.transform.localEulerAngles;

        SimpleStartGuide startGuide = obj.GetComponent<SimpleStartGuide>();
        startGuide.PrepareRoleMsg(scene, callback);
    }

    public bool PrepareRoleMsg(string scene, UIEventListener.VoidDelegate finishedHandler)
    {
        handler = finishedHandler;
        chatArray = AssistantChatInfoModel.GetChatInfo(scene);
        // With no chat data, nothing is shown, no mask handler is attached and false is returned;
        // Create ignores that result. A non-null but empty array throws in ShowRoleMsg(0).
        if (chatArray != null)
        {
            panelRole.SetActive(true);
            ShowRoleMsg(0);
            labelTip.text = i18n.GetString(682);
            UIEventListener.Get(objMask).onClick = OnMaskClicked;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Shows the role message.
    /// </summary>
    private void ShowRoleMsg(int index)
    {
        currentChatIndex = index;
        AssistantChatInfo info = chatArray[currentChatIndex];
        currentMsgFinished = false;
        labelTip.gameObject.SetActive(false);
        if (currentChatIndex % 2 == 0)
        {
            objRoleRight.SetActive(false);
            objRoleLeft.SetActive(true);
            spriteRoleLeft.spriteName = info.Method;
            writerRoleLeft.Setup(i18n.GetString(info.ChatId), OnRoleMsgFinished);
        }
        else
        {
            objRoleLeft.SetActive(false);
            objRoleRight.SetActive(true);
            spriteRoleRight.spriteName = info.Method;
            writerRoleRight.Setup(i18n.GetString(info.ChatId), OnRoleMsgFinished);
        }
    }

    private void OnMaskClicked(GameObject go)
    {
        // Ignores clicks while a line is still being written.
        if (currentMsgFinished)
        {
            if (currentChatIndex < chatArray.Length - 1)
            {
                ShowRoleMsg(currentChatIndex + 1);
            }
            else if (handler != null)
            {
                handler(null);
            }
        }
    }

    private void OnRoleMsgFinished(GameObject go)
    {
        currentMsgFinished = true;
        labelTip.gameObject.SetActive(true);
    }
}

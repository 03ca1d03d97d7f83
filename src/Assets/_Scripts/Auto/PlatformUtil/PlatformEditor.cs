/// <summary>
/// Editor平台调用
/// </summary>

using UnityEngine;

/// <summary>
/// Editor version of the interface: getters return fixed values and most actions only write to the
/// console, so game flows can run without a device or SDK.
/// </summary>
public class PlatformEditor : PlatformInterface {
    public string GetModel() {
        // This name has 9 characters, so PlatformUtil.GetDefaultHeroName shortens it to its first
        // 6 plus "..", giving "simula..".
        return "simulator";
    }

    public string GetVersionName() {
        // Returning null makes PlatformUtil.GetVersionName fall back to "1.0.00".
        return null;
    }

    public string GetIMSI() {
        return string.Empty;
    }

    public string GetPhoneNumber() {
        return string.Empty;
    }

    public void CopyText(string text) {
        // IMGUI TextEditor is used to reach the clipboard: OnFocus selects the content so that
        // Copy has a selection to write out.
        TextEditor te = new TextEditor();
        te.content = new GUIContent(text);
        te.OnFocus();
        te.Copy();
    }

    public void Comment() {
        Debug.Log("Comment");
    }

    public void CallPhone(string number) {
        Debug.Log("CallPhone : " + number);
    }

    public void ShowTextEditor(int maxLength) {

    }

    public int Pay_GetPluginID() {
        // PlatformUtil.GetPayWay reports 0 in the editor.
        return 0;
    }

    public int Pay_GetActivePluginID() {
        return 0;
    }

    public bool Pay_getSettingMoreGames() {
        Debug.Log("NeedShowMoreGames");
        // Because this is false, NeedShowMoreGames is always false in the editor.
        return false;
    }

    public void Pay_ShowMoreGames() {
        Debug.Log("ShowMoreGames");
    }

    public bool Pay_Exit() {
        Debug.Log("Exit");
        // False is returned to PlatformUtil.ExitExtra callers.
        return false;
    }

    public string Pay_GetUMengChannelID() {
        // The channel "editor" has no "MM_" prefix, so PlatformUtil.IsUCChannel is false in the
        // editor.
        return "editor";
    }

    public string Pay_GetUMengMainChannelID() {
        // With appendChannel true, PlatformUtil.GetConfigParams looks up "key#editor", which this
        // class then answers with null anyway.
        return "editor";
    }

    public void Pay_Oder(string arg1, string arg2 = "", string arg3 = "", string arg4 = "") {
        // No order is placed in the editor; only a log line is written.
        Debug.Log("NeedShowMoreGames");
    }

    public bool Pay_getSettingSDKExit() {
        Debug.Log("Pay_getSettingSDKExit");
        return false;
    }

    public void Pay_Log(string tag, string msg) {
        Debug.Log(tag + msg);
    }

    public bool Pay_PostLog() {
        Debug.Log("Pay_PostLog");
        return false;
    }

    public void Pay_OnGamePause() {
        Debug.Log("Pay_OnGamePause");
    }

    public string Pay_GetWMChannelID() {
        return "1111";
    }

    public string Sys_GetPackageName() {
        return "com.elmetor.test";
    }

    public void UMeng_OnEvent(string eventId, string label) {
        Debug.Log("onEvent - eventId : " + eventId + "; label : " + label);
    }

    public void UMeng_ShowFeedBack() {
        Debug.Log("FeedBack");
    }

    public void UMeng_StartLevel(string level) {
        Debug.Log("StartLevel - level : " + level);
    }

    public void UMeng_FailLevel(string level) {
        Debug.Log("FailLevel - level : " + level);
    }

    public void UMeng_FinishLevel(string level) {
        Debug.Log("FinishLevel - level : " + level);
    }

    public void UMeng_Pay(double money, double coin, int source) {
        Debug.Log("Pay - money : " + money + "; coin : " + coin + "; source : " + source);
    }

    public void UMeng_Pay(double money, string item, int number, double price, int source) {
        Debug.Log("Pay - money : " + money + "; item : " + item + "; number : " + number + "; price : " + price + "; source : " + source);
    }

    public void UMeng_Buy(string item, int number, double price) {
        Debug.Log("Buy - item : " + item + "; number : " + number + "; price : " + price);
    }

    public void UMeng_Use(string item, int number, double price) {
        Debug.Log("Use - item : " + item + "; number : " + number + "; price : " + price);
    }

    public void UMeng_Bonus(string item, int num, double price, int trigger) {
        Debug.Log("Bonus - item : " + item + "; num : " + num + "; price : " + price + "; trigger : " + trigger);
    }

    public void UMeng_FlushData() {
        Debug.Log("FlushData");
    }

    public string UMeng_GetConfigParams(string key) {
        // There is no remote config in the editor, so every key returns null.
        return null;
    }
}

/// <summary>
/// Android平台的Java调用
/// </summary>

using UnityEngine;

/// <summary>
/// Android version of the platform interface, created by PlatformUtil.Instance on Android builds;
/// most methods forward their arguments to a static method of one of three Java classes, and return
/// values are converted by CallStatic&lt;T&gt;.
/// </summary>
public class PlatformAndroid : PlatformInterface {

    /// <summary>
    /// The three Java class handles are static, so they are created once when this type is first
    /// used, and all instances share them.
    /// </summary>
    private static AndroidJavaClass UMeng = new AndroidJavaClass("com.om.umeng.UMeng");
    private static AndroidJavaClass PluginUtils = new AndroidJavaClass("com.omp.utils.PluginUtils");
    private static AndroidJavaClass PayManager = new AndroidJavaClass("com.omp.common.PayManager");
    
    public string GetModel() {
        // PlatformUtil.GetDefaultHeroName and GetPhoneModel use their own fallbacks when this
        // returns null or empty.
        return PluginUtils.CallStatic<string>("getModel");
    }

    public string GetVersionName() {
        // A null or empty result makes PlatformUtil.GetVersionName return "1.0.00".
        return PluginUtils.CallStatic<string>("getVersionName");
    }

    public string GetIMSI() {
        return PluginUtils.CallStatic<string>("getIMSI");
    }

    public string GetPhoneNumber() {
        return PluginUtils.CallStatic<string>("getPhoneNumber");
    }

    public void CopyText(string text) {
        PluginUtils.CallStatic("copyText", text);
    }

    public void CallPhone(string number) {
        PluginUtils.CallStatic("callPhone", number);
    }

    public void ShowTextEditor(int maxLength) {
        Debug.Log("ShowTextEditor ==============" + maxLength);
        PluginUtils.CallStatic("inputDialog", maxLength);
    }

    /// <summary>
    /// There is no comment action on Android; the call only writes a log line.
    /// </summary>
    public void Comment() {
        Debug.Log("Not Implemented for Android");
    }

    public int Pay_GetPluginID() {
        return PayManager.CallStatic<int>("getPluginID");
    }

    /// <summary>
    /// PlatformUtil.GetPayWay reports this value.
    /// </summary>
    public int Pay_GetActivePluginID() {
        return PayManager.CallStatic<int>("getActivePluginID");
    }

    /// <summary>
    /// All four strings are always passed, so arguments the caller leaves out reach Java as empty
    /// strings, not nulls.
    /// </summary>
    public void Pay_Oder(string arg1, string arg2 = "", string arg3 = "", string arg4 = "") {
        PayManager.CallStatic("pay", arg1, arg2, arg3, arg4);
    }

    public bool Pay_getSettingMoreGames() {
        return PayManager.CallStatic<bool>("getSettingMoreGames");
    }
    public bool Pay_getSettingSDKExit() {
        return PayManager.CallStatic<bool>("getSettingSDKExit");
    }

    public void Pay_ShowMoreGames() {
        PayManager.CallStatic("showMoreGames");
    }

    public bool Pay_Exit() {
        return PayManager.CallStatic<bool>("onApplicationExit");
    }

    /// <summary>
    /// PlatformUtil.GetConfigParams appends this ID after "#" when appendChannel is true, so key
    /// "k" with main channel "MM_1" is looked up as "k#MM_1"; IsUCChannel also tests it for the
    /// "MM_" prefix.
    /// </summary>
    public string Pay_GetUMengMainChannelID() {
        return PayManager.CallStatic<string>("getUMengMainChannelID");
    }

    public string Pay_GetUMengChannelID() {
        return PayManager.CallStatic<string>("getUMengChannelID");
    }

    public void Pay_Log(string tag, string msg) {
        PayManager.CallStatic("log", tag, msg);
    }

    public bool Pay_PostLog() {
        return PayManager.CallStatic<bool>("postLog");
    }

    public void Pay_OnGamePause() {
        PayManager.CallStatic("onGamePause");
    }

    public string Pay_GetWMChannelID() {
        return PayManager.CallStatic<string>("GetWMChannelID");
    }

    public string Sys_GetPackageName() {
        return PluginUtils.CallStatic<string>("getPackageName");
    }

    public void UMeng_OnEvent(string eventId, string label) {
        UMeng.CallStatic("onEvent", eventId, label);
    }

    /// <summary>
    /// Empty body, so feedback requests do nothing on Android.
    /// </summary>
    public void UMeng_ShowFeedBack() {
    }

    public void UMeng_StartLevel(string level) {
        UMeng.CallStatic("startLevel", level);
    }

    public void UMeng_FailLevel(string level) {
        UMeng.CallStatic("failLevel", level);
    }

    public void UMeng_FinishLevel(string level) {
        UMeng.CallStatic("finishLevel", level);
    }

    /// <summary>
    /// Both overloads call the same Java method "pay"; the argument types (double, double, int
    /// here, five values in the other overload) decide which Java overload is matched.
    /// </summary>
    public void UMeng_Pay(double money, double coin, int source) {
        UMeng.CallStatic("pay", money, coin, source);
    }

    public void UMeng_Pay(double money, string item, int number, double price, int source) {
        UMeng.CallStatic("pay", money, item, number, price, source);
    }

    public void UMeng_Buy(string item, int number, double price) {
        UMeng.CallStatic("buy", item, number, price);
    }

    public void UMeng_Use(string item, int number, double price) {
        UMeng.CallStatic("use", item, number, price);
    }

    public void UMeng_Bonus(string item, int num, double price, int trigger) {
        UMeng.CallStatic("bonus", item, num, price, trigger);
    }

    public void UMeng_FlushData() {
        UMeng.CallStatic("flush");
    }

    public string UMeng_GetConfigParams(string key) {
        // Whatever Java returns, including null, is passed straight back to
        // PlatformUtil.GetConfigParams.
        return UMeng.CallStatic<string>("getConfigParams", key);
    }
}

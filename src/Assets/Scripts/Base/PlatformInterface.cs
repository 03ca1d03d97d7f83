/// <summary>
/// Declares the calls the game makes to its host platform, which an implementing class supplies:
/// device, version, IMSI and package-name queries; clipboard copy, phone calls and a native text
/// editor that takes a maxLength; payment-plugin operations such as plugin IDs, more-games and
/// SDK-exit settings, ordering, exit, channel IDs, logging and pause notice; and UMeng analytics
/// for events, feedback, level start/fail/finish, payments, purchases, item use, bonuses, flushing
/// and config lookup. Pay_Oder needs only its first argument, as the other three default to empty
/// strings. UMeng_Pay is overloaded, one form with a coin amount and one with item, count and
/// price.
/// </summary>
public interface PlatformInterface
{
    string GetModel();
    string GetVersionName();
    string GetIMSI();

    void CopyText(string text);
    void CallPhone(string number);
    void ShowTextEditor(int maxLength);

    void Comment();
    
    int Pay_GetPluginID();
    int Pay_GetActivePluginID();
    
    bool Pay_getSettingMoreGames();
    bool Pay_getSettingSDKExit();
    void Pay_ShowMoreGames();

    void Pay_Oder(string arg1, string arg2 = "", string arg3 = "", string arg4 = "");
    
    bool Pay_Exit();

    string Pay_GetUMengMainChannelID();
    string Pay_GetUMengChannelID();

    void Pay_Log(string tag, string msg);
    
    bool Pay_PostLog();
    void Pay_OnGamePause();

    string Pay_GetWMChannelID();
    
    ///////////////////////////////////////////////////////////////////
    ///
    /// SystemUtil
    ///
    ///////////////////////////////////////////////////////////////////
    string Sys_GetPackageName();
    
    ///////////////////////////////////////////////////////////////////
    ///
    /// UMengUtil
    ///
    ///////////////////////////////////////////////////////////////////
    void UMeng_OnEvent(string eventId, string label);
    void UMeng_ShowFeedBack();

    void UMeng_StartLevel(string level);
    void UMeng_FailLevel(string level);
    void UMeng_FinishLevel(string level);
    
    void UMeng_Pay(double money, double coin, int source);
    void UMeng_Pay(double money, string item, int number, double price, int source);
    void UMeng_Buy(string item, int number, double price);
    void UMeng_Use(string item, int number, double price);
    void UMeng_Bonus(string item, int num, double price, int trigger);

    void UMeng_FlushData();

    string UMeng_GetConfigParams(string key);
}

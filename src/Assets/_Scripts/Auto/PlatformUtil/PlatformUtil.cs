using System;
using UnityEngine;

public class PlatformUtil {

    static private PlatformInterface platformImp;

    static public PlatformInterface Instance {
        get {
            if (platformImp == null) {
#if UNITY_EDITOR
                platformImp = new PlatformEditor();
#elif UNITY_ANDROID
                platformImp = new PlatformAndroid();
#elif UNITY_IOS
                platformImp = new PlatformIOS();
#else
                platformImp = new PlatformAndroid();
#endif
            }
            return platformImp;
        }
    }

    static public string GetModel() {
        return Instance.GetModel();
    }

    static public string GetVersionName() {
       string version = Instance.GetVersionName();
        if(string.IsNullOrEmpty(version)) {
            return "1.0.00";
        }
        return version;
    }

    static public string GetIMSI() {
        return Instance.GetIMSI();
    }

    static public void CopyText(string text) {
        Instance.CopyText(text);
    }

    static public void Comment() {
        Instance.Comment();
    }
    
    static public void CallPhone(string number) {
        Instance.CallPhone(number);
    }

    static public bool NeedSDKExit() {
        return Instance.Pay_getSettingSDKExit();
    }

    static public bool NeedShowMoreGames() {
        return Instance.Pay_getSettingMoreGames();
    }

    static public void ShowMoreGames() {
        Instance.Pay_ShowMoreGames();
    }

    static public bool ExitExtra() {
        return Instance.Pay_Exit();
    }

    static public void OnEvent(string eventId, string label) {
        Instance.UMeng_OnEvent(eventId, label);
    }

    static public void ShowFeedBack() {
        Instance.UMeng_ShowFeedBack();
    }

    static public void StartLevel(string level) {
        Instance.UMeng_StartLevel(level);
    }

    static public void FailLevel(string level) {
        Instance.UMeng_FailLevel(level);
    }

    static public void FinishLevel(string level) {
        Instance.UMeng_FinishLevel(level);
    }

    static public void Pay(double money, double coin) {
        Instance.UMeng_Pay(money, coin, Payment.CurrentPayWay);
    }

    static public void Pay(double money, string item, int number, double price) {
        Instance.UMeng_Pay(money, item, number, price, Payment.CurrentPayWay);
    }

    static public void Buy(string item, int number, double price) {
        Instance.UMeng_Buy(item, number, price);
    }

    static public void Use(string item, int number, double price) {
        Instance.UMeng_Use(item, number, price);
    }

    static public void Bonus(string item, int num, double price, int trigger) {
        Instance.UMeng_Bonus(item, num, price, trigger);
    }

    static public void Resume() {
    }

    static public void Pause() {
    }

    static public void FlushData() {
        Instance.UMeng_FlushData();
    }

    static public string GetConfigParams(string key, bool appendChannel) {
        if(appendChannel) {
            key += "#" + Instance.Pay_GetUMengMainChannelID();
        }
        return Instance.UMeng_GetConfigParams(key);
    }

    static public string GetChannelId() {
        return Instance.Pay_GetUMengChannelID();
    }

    static public string GetMainChannelId() {
        return Instance.Pay_GetUMengMainChannelID();
    }

    static public int GetPayWay() {
        return Instance.Pay_GetActivePluginID();
    }

	static public string GetDefaultHeroName() {
		string phoneModel = GetModel();
		if(!string.IsNullOrEmpty(phoneModel)) {
			if(phoneModel.Length > 8) {
				return phoneModel.Substring(0, 6) + "..";
			}
			return phoneModel;
		}
		return "Hero";
	}

    static public string GetPhoneModel() {
        string phoneModel = GetModel();
        if(!string.IsNullOrEmpty(phoneModel)) {
            return phoneModel;
        }
        return "unknown";
    }

#if UNITY_ANDROID
    static public bool NeedVerifyMono2() {
        string online = UMengConstant.GetConfigParams("switch_protect", false);
        return HandleOnlineSwitch(online, true);
    }

    static public bool NeedShowGiftStart() {
        string online = UMengConstant.GetConfigParams("switch_gift_start", false);
        return HandleOnlineSwitch(online, true);
    }

    static private bool HandleOnlineSwitch(string val, bool defaultVal) {
        if (!string.IsNullOrEmpty(val)) {
            val = val.Replace(" ", string.Empty);
            val = val.ToLower();
            if (val.Equals("on")) {
                return true;
            } else if (val.Equals("off")) {
                return false;
            } else {
                return !defaultVal;
            }
        }
        return defaultVal;
    }
#endif

    static public DateTime? GetOnlineDemoTime() {
        string online = UMengConstant.GetConfigParams("switch_demo", true);
        if (!string.IsNullOrEmpty(online)) {
            string[] values = online.Split('_');
            int year = 0, month = 0, day = 0;
            try {
                year = int.Parse(values[0]);
                month = int.Parse(values[1]);
                day = int.Parse(values[2]);
            } catch (Exception) {
                return null;
            }
            return new DateTime(year, month, day);
        }
        return null;
    }

    static public bool IsUCChannel() {
        string mainChannel = GetMainChannelId();
        if (mainChannel != null && mainChannel.StartsWith("MM_")) {
            string[] ucArray = PlatformConstant.UCChannelArray;
            for (int i = 0; i < ucArray.Length; i++) {
                if (mainChannel.Equals(ucArray[i])) {
                    return true;
                }
            }
        }
        return false;
    }

}

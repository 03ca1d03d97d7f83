/*
 * Sends the game's HTTP requests to a game-center server and feeds the replies into static game
 * state and caller callbacks. Most public Request methods start a coroutine that builds a URL from
 * the base address plus an endpoint name. It optionally POSTs a JSON body built from GameSettings
 * and the selected level and car, waits for the reply, then parses it with one shared fastJSON
 * parameter set. Outcomes go to a success delegate, sometimes with the parsed object, or to a fail
 * delegate. Only the battle-info request shows a loading dialog, held in one field so at most one
 * is open from here.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NetController : MonoBehaviour
{
    /// <summary>
    /// Base address for every endpoint, read once from the GAME_SERVER_URL environment variable
    /// with a fixed fallback. Endpoint names are appended directly, so a value from the variable
    /// must end with a slash; e.g. the fallback plus InterfaceEnum.race ends in "gamecenter/race".
    /// </summary>
    private static String SERVER_PRE = Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://203.0.113.10:9814/gamecenter/";

    /// <summary>
    /// Loading dialog opened by OpenDialogLoading; it is null when none is open, so
    /// CloseDialogLoading can be called at any time.
    /// </summary>
    private DialogLoadingController dialogLoading;

    /// <summary>
    /// Shared by every serialize and parse call in this class; it is created on first use through
    /// JSONParam.
    /// </summary>
    private static fastJSON.JSONParameters jsonParam;
    
    public static fastJSON.JSONParameters JSONParam
    {
        get
        {
            // Built lazily on first access. With UseExtensions off, fastJSON writes request bodies
            // without its type metadata.
            if (jsonParam == null)
            {
                jsonParam = new fastJSON.JSONParameters();
                
                jsonParam.UseExtensions = false;
            }

            return jsonParam;
        }
    }

    /// <summary>
    /// Each member's name is its URL path segment, because the enum is concatenated to SERVER_PRE
    /// through ToString, so renaming a member changes the request URL.
    /// </summary>
    private enum InterfaceEnum
    {
        msg,
        match,
        race,
        score,
        ranking,
		reward,
        rewardUpdate
    }

    public class TestEntity
    {
        public int apkId { get; set; }
    }

    /// <summary>
    /// Set in Awake, so it is null until a NetController has woken; if several exist, the last one
    /// to wake is the one reached here.
    /// </summary>
    public static NetController instance;

    public void Awake()
    {
        instance = this;
    }
    
    public void RequestNoticeContent(Constant.VoidVoidDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail)
    {
        delRequestFail();
    }

    /// <summary>
    /// Fetches the notice text with a GET. A reply that fails to parse leaves NoticeContent
    /// unchanged but still reports success; only a transport error reaches the fail delegate.
    /// </summary>
    private IEnumerator RequestNoticeContentEnumerator(Constant.VoidVoidDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail)
    {
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.msg);
        yield return www;

        if (www.error == null)
        {
            EntityMessage response = null;
            try
            {
                response = fastJSON.JSON.ToObject<EntityMessage>(Utils.ConvertBytes2String(www.bytes, true), JSONParam);
            }
            catch (Exception)
            {
            }

            if (response != null)
            {
                GameSettings.NoticeContent = response.content;
            }

            if (delRequestSuccess != null)
            {
                delRequestSuccess();
            }
        }
        else
        {
            Debug.Log("request NoticeContent fail : " + www.error);
            if (delRequestFail != null)
            {
                delRequestFail();
            }
        }
    }

    /// <summary>
    /// Shows a localized loading dialog over parentController, then starts the fetch; the coroutine
    /// closes the dialog once the reply arrives.
    /// </summary>
    public void RequestBattleInfo(AbstractController parentController, Constant.VoidVoidDelegate delRequestSuccess,Constant.VoidVoidDelegate delRequestFail)
    {
        OpenDialogLoading(parentController, i18n.GetString(759));
        
        StartCoroutine(RequestBattleInfoEnumerator(delRequestSuccess, delRequestFail));
    }

    private IEnumerator RequestBattleInfoEnumerator(Constant.VoidVoidDelegate delRequestSuccess,Constant.VoidVoidDelegate delRequestFail)
    {
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.match);
        yield return www;

        // Closed before branching, so the dialog goes away on both error and success, and
        // callbacks run with it already gone.
        CloseDialogLoading();
        
        if (www.error == null)
        {
            EntityBattleInfo response = null;

            try
            {
                response = fastJSON.JSON.ToObject<EntityBattleInfo>(Utils.ConvertBytes2String(www.bytes, true), JSONParam);
            }
            catch (Exception)
            {
            }

            // Init runs before the object is stored in GameSettings.BattleInfo, so it is stored
            // already initialized. A parse failure keeps the previous BattleInfo yet still calls
            // the success delegate.
            if (response != null)
            {
                response.Init();

                GameSettings.BattleInfo = response;
            }

            if (delRequestSuccess != null)
            {
                delRequestSuccess();
            }
        }
        else
        {
            Debug.Log("request BattleInfo fail : " + www.error);
            if (delRequestFail != null)
            {
                delRequestFail();
            }
        }
    }
    
    public void RequestRaceInfo(Constant.VoidVoidDelegate delRequestSuccess,Constant.VoidVoidDelegate delRequestFail)
    {
        StartCoroutine(RequestRaceInfoEnumerator(delRequestSuccess, delRequestFail));
    }

    private IEnumerator RequestRaceInfoEnumerator(Constant.VoidVoidDelegate delRequestSuccess,Constant.VoidVoidDelegate delRequestFail)
    {
        // A coroutine runs up to its first yield inside StartCoroutine, so this is built in the
        // caller's frame. It reads the last battle id and the selected level and car; if
        // GetSelected returned null, the dereference would throw there.
        RequestRace request = new RequestRace(GameSettings.UserId, GameSettings.LastBattleId, LevelInfoModel.GetSelected().RaceOfBattleInfo.matchType, CarInfoModel.GetSelected().ClassType);
        string param = fastJSON.JSON.ToJSON(request, JSONParam);
        
        // Passing post data makes WWW send a POST with the JSON bytes as its body. Every request
        // in this class other than msg and match posts this way.
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.race, Utils.ConvertString2Bytes(param, true));

        yield return www;
        if (www.error == null)
        {
            ResponseRace response = null;
            try
            {
                response = fastJSON.JSON.ToObject<ResponseRace>(Utils.ConvertBytes2String(www.bytes, true), JSONParam); 
            }
            catch (Exception)
            {
            }

            if (response != null)
            {
                // The AI opponents in the reply become the selected level's player list; on parse
                // failure the list is not rebuilt, but success is still reported.
                LevelInfoModel.GetSelected().CreatePlayerList4Battle(response.aiArray);
            }

            if (delRequestSuccess != null)
            {
                delRequestSuccess();
            }
        }
        else
        {
            Debug.Log("request RaceInfo fail : " + www.error);
            if (delRequestFail != null)
            {
                delRequestFail();
            }
        }
    }

    public void RequestUploadResult(Constant.VoidObjDelegate delRequestSuccess,Constant.VoidVoidDelegate delRequestFail, int score, int time)
    {
        StartCoroutine(RequestUploadResultEnumerator(delRequestSuccess, delRequestFail, score, time));
    }

    private IEnumerator RequestUploadResultEnumerator(Constant.VoidObjDelegate delRequestSuccess,Constant.VoidVoidDelegate delRequestFail, int score, int time)
    {
        // The body carries the last battle id, the selected level's match type, the player's id,
        // name and head id, the selected car, and the given score and time.
        string param = fastJSON.JSON.ToJSON(new RequestUploadResult()
                                                  {
                                                      matchId = GameSettings.LastBattleId,
                                                      matchType = LevelInfoModel.GetSelected().RaceOfBattleInfo.matchType,
                                                      user = new EntityUserInfo(GameSettings.UserId, GameSettings.HeroName, HeadInfoModel.GetHeadInfoByName(GameSettings.HeroHead).Id),
                                                      car = new EntityCarInfo(CarInfoModel.GetSelected()),
                                                      score = score,
                                                      time = time
                                                  }, JSONParam);

        WWW www = new WWW(SERVER_PRE + InterfaceEnum.score, Utils.ConvertString2Bytes(param, true));

        yield return www;
        if (www.error == null)
        {
            ResponseUploadResult response = null;
            try
            {
                response = fastJSON.JSON.ToObject<ResponseUploadResult>(Utils.ConvertBytes2String(www.bytes, true), JSONParam); 
            }
            catch (Exception)
            {
            }
            
            // Here a reply that does not parse goes to the fail delegate, unlike the notice,
            // battle and race requests.
            if (response != null)
            {
                // The server may assign a user id. It is stored before the callback, so the
                // callback and any later request use the new id.
                if (response.userId.HasValue)
                {
                    GameSettings.UserId = response.userId.Value;
                }
                
                if (delRequestSuccess != null)
                {
                    delRequestSuccess(response);
                }
            }
            else
            {
                if (delRequestFail != null)
                {
                    delRequestFail();
                }
            }
        }
        else
        {
            Debug.Log("request UploadResult fail : " + www.error);
            if (delRequestFail != null)
            {
                delRequestFail();
            }
        }
    }

    public void RequestRankInfo(Constant.VoidObjDelegate delRequestSuccess,Constant.VoidVoidDelegate delRequestFail, EntityRaceInfo raceInfo)
    {
        StartCoroutine(RequestRankInfoEnumerator(delRequestSuccess, delRequestFail, raceInfo));
    }

    private IEnumerator RequestRankInfoEnumerator(Constant.VoidObjDelegate delRequestSuccess,Constant.VoidVoidDelegate delRequestFail, EntityRaceInfo raceInfo)
    {
        // Match type comes from the raceInfo argument, while the battle id and user id come from
        // GameSettings. Ranking can therefore be asked for a race other than the selected level's.
        RequestRank request = new RequestRank(GameSettings.LastBattleId, raceInfo.matchType, GameSettings.UserId);
        string param = fastJSON.JSON.ToJSON(request, JSONParam);

        
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.ranking, Utils.ConvertString2Bytes(param, true));

        yield return www;
        if (www.error == null)
        {
            ResponseRank response = null;
            try
            {
                response = fastJSON.JSON.ToObject<ResponseRank>(Utils.ConvertBytes2String(www.bytes, true), JSONParam); 
            }
            catch (Exception)
            {
            }

            if (response != null)
            {
                if (delRequestSuccess != null)
                {
                    delRequestSuccess(response);
                }
            }
            else
            {
                if (delRequestFail != null)
                {
                    delRequestFail();
                }
            }
        }
        else
        {
            Debug.Log("request RankInfo fail : " + www.error);
            if (delRequestFail != null)
            {
                delRequestFail();
            }
        }
    }

	public void RequestRewardInfo(Constant.VoidVoidDelegate delRequestSuccess,  Constant.VoidVoidDelegate delRequestFail)
	{
		StartCoroutine(RequestRewardInfoEnumerator(delRequestSuccess, delRequestFail));
	}
	
	private IEnumerator RequestRewardInfoEnumerator(Constant.VoidVoidDelegate delRequestSuccess,  Constant.VoidVoidDelegate delRequestFail)
	{
        RequestReward request = new RequestReward(GameSettings.UserId);
        string param = fastJSON.JSON.ToJSON(request, JSONParam);
        
        
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.reward, Utils.ConvertString2Bytes(param, true));
		yield return www;
		if (www.error == null)
		{
		    ResponseReward response = null;
		    try
		    {
		        response = fastJSON.JSON.ToObject<ResponseReward>(Utils.ConvertBytes2String(www.bytes, true), JSONParam); 
		    }
		    catch (Exception)
		    {
                Debug.Log("Exception");
            }

            if (response != null)
            {
           		// The reply is merged into GameSettings before success is reported, so the
           		// callback can read the merged state.
           		GameSettings.AppendBattleReward(response);

                if (delRequestSuccess != null)
                {
                    delRequestSuccess();
                }
            }
            else
		    {
		        if (delRequestFail != null)
		        {
		            delRequestFail();
		        }
		    }
		}
		else
		{
			Debug.Log("request RewardInfo fail : " + www.error);
			if (delRequestFail != null)
			{
				delRequestFail();
			}
		}
	}


	public void RequestRewardUpdate(EntityReward reward, Constant.VoidObjDelegate delRequestSuccess,  Constant.VoidVoidDelegate delRequestFail)
	{
		StartCoroutine(RequestRewardUpdateEnumerator(reward,delRequestSuccess, delRequestFail));
	}
	
	private IEnumerator RequestRewardUpdateEnumerator(EntityReward reward, Constant.VoidObjDelegate delRequestSuccess,  Constant.VoidVoidDelegate delRequestFail)
	{
	    // Sends the reward's id, phone number and status. The parsed reply goes to the success
	    // delegate; a parse failure or transport error goes to the fail delegate.
	    RequestRewardUpdate request = new RequestRewardUpdate(reward.id, reward.phoneno, reward.status);
	    string param = fastJSON.JSON.ToJSON(request, JSONParam);
	    
	    
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.rewardUpdate, Utils.ConvertString2Bytes(param, true));
		yield return www;
		if (www.error == null)
		{
            ResponseRewardUpdate response = null;
            try
            {
                response = fastJSON.JSON.ToObject<ResponseRewardUpdate>(Utils.ConvertBytes2String(www.bytes, true), JSONParam); 
            }
            catch (Exception)
            {
                Debug.Log("Exception");
            }
            
            if (response != null)
            {
                if (delRequestSuccess != null) {
                    delRequestSuccess(response);
                }
            }
            else
            {
                if (delRequestFail != null)
                {
                    delRequestFail();
                }
            }
		}
		else
		{
			Debug.Log("request RewardInfo fail : " + www.error);
			if (delRequestFail != null)
			{
				delRequestFail();
			}
		}
	}

    private void OpenDialogLoading(AbstractController parentController, string content)
    {
        // Closes any open loading dialog first, so the field never holds more than one and an
        // earlier dialog is not left on screen.
        CloseDialogLoading();
        
        dialogLoading = ComponentConstant.CreateDialogLoading(SceneConstant.CommonController, null, parentController, content, true, 0, null);
    }


    private void CloseDialogLoading()
    {
        // Clearing the field after Close makes repeat calls do nothing.
        if (null != dialogLoading)
        {
            dialogLoading.Close();
            dialogLoading = null;
        }
    }
}

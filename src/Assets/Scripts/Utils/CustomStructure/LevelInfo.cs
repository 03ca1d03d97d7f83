/*
 * Holds one level's configuration and runtime state. The constructor stores the settings, turns
 * the coin text into a CoinQuantityEnum value and picks the level's award from
 * AwardInfoData.datas. UpdateState must run before the roster, chapter, mode or car members are
 * read: it fills lock, medal and new-level state from GameSettings, trims the opponent roster and
 * resolves ChapterInfo, ModeInfo and CarInfo. PlayerList turns that roster into cached VehicleInfo
 * entries; battle levels replace the roster through CreatePlayerList4Battle. The remaining methods
 * build localized display text through i18n.
 */
using System.Collections.Generic;
using fastJSON;

public class LevelInfo
{
    /// <summary>
    /// The Is*Level properties compare Belong with these member names through ToString(), so belong
    /// text has to match a name exactly, including case.
    /// </summary>
    public enum LevelModeEnum
    {
        guide = 0,
        career = 1,
        special = 2,
        test = 3,
        battle = 4
    }

    /// <summary>
    /// These values are the medalIndex accepted by GetConditionShowByIndex.
    /// </summary>
    public enum MedalRankEnum
    {
        gold = 0,
        silver = 1,
        copper = 2
    }

    /// <summary>
    /// The constructor maps coin text onto these values, and any text that is not an exact match
    /// for a name is stored as UNKNOWN (0).
    /// </summary>
    public enum CoinQuantityEnum
    {
        UNKNOWN = 0,
        COIN_NONE = 1,
        COIN_FEW = 2,
        COIN_MUCH = 3
    }

    private string serialNum;
    private int id;
    /// <summary>
    /// Set to -1 when the constructor receives a null chapter. A negative value switches
    /// SetSerialNum and SerialName to their non-chapter format.
    /// </summary>
    private int chapterId;
    private string belong;
    private int nameMapId;
    private string mapId;
    private string mapImg;
    private int difficulty;
    private int modeId;
    private int conditionGold;
    private int conditionSilver;
    private int conditionCopper;
    private int timeLimit;
    private int propId;
    private int trafficId;
    /// <summary>
    /// Stored as the int value of a CoinQuantityEnum member, not as the enum.
    /// </summary>
    private int coinQuantity;
    private bool isDirectionPositive;
    private int round;
    private bool isCarLimit;
    /// <summary>
    /// Set to -1 when the constructor receives a null car; CarInfoModel.GetCarInfo is then asked
    /// for -1.
    /// </summary>
    private int carId;
    private int countPlayer;
    private float ratioAI;
    private float ratioTime;
    private int? giftId;

    /// <summary>
    /// The first AwardInfoData entry whose LevelId equals this id, or null if there is none.
    /// </summary>
    private AwardInfo awardInfo;

    public LevelInfo(int id, int? chapterId, string belong, int nameMapId, string mapId, string mapImg,
        int difficulty, int modeId, int conditionGold, int conditionSilver, int conditionCopper, int timeLimit,
        int propId, int trafficId, string coinQuantityStr, bool isDirectionPositive, int round, bool isCarLimit,
        int? carId, int countPlayer, float ratioAI = 1f, float ratioTime = 1f, int? giftId = null)
    {
        this.id = id;
        this.chapterId = chapterId != null ? (int) chapterId : -1;
        this.belong = belong;
        this.nameMapId = nameMapId;
        this.mapId = mapId;
        this.mapImg = mapImg;
        this.difficulty = difficulty;
        this.modeId = modeId;
        this.conditionGold = conditionGold;
        this.conditionSilver = conditionSilver;
        this.conditionCopper = conditionCopper;
        this.timeLimit = timeLimit;
        this.propId = propId;
        this.trafficId = trafficId;
        // coinQuantityStr must not be null, because Equals is called on it. The comparison is
        // case-sensitive, so "coin_few" falls through to UNKNOWN.
        if (coinQuantityStr.Equals(CoinQuantityEnum.COIN_NONE.ToString()))
        {
            this.coinQuantity = (int)CoinQuantityEnum.COIN_NONE;
        }
        else if (coinQuantityStr.Equals(CoinQuantityEnum.COIN_FEW.ToString()))
        {
            this.coinQuantity = (int)CoinQuantityEnum.COIN_FEW;
        }
        else if (coinQuantityStr.Equals(CoinQuantityEnum.COIN_MUCH.ToString()))
        {
            this.coinQuantity = (int)CoinQuantityEnum.COIN_MUCH;
        }
        else
        {
            this.coinQuantity = 0;
        }
        this.isDirectionPositive = isDirectionPositive;
        this.round = round;
        this.isCarLimit = isCarLimit;
        this.carId = carId != null ? (int) carId : -1;
        this.countPlayer = countPlayer;
        this.ratioAI = ratioAI;
        this.ratioTime = ratioTime;
        this.giftId = giftId;

        // The award is looked up only here, so AwardInfoData.datas has to be loaded before any
        // LevelInfo is built. The break keeps the first match if several entries share a level id.
        foreach (AwardInfo info in AwardInfoData.datas)
        {
            if (info.LevelId == id)
            {
                this.awardInfo = info;
                break;
            }
        }
    }

    /// <summary>
    /// Filled by UpdateState, so these read as defaults until it runs.
    /// </summary>
    private bool lockedLevel;
    private int countMedal;
    private PlayerInfo[] playerArray;
    /// <summary>
    /// Cache filled by the PlayerList getter; CreatePlayerList4Battle clears it.
    /// </summary>
    private List<VehicleInfo> playerList;

    /// <summary>
    /// belongPre and isLockedPre are only passed on to GameSettings.GetLevelLocked together with
    /// this level.
    /// </summary>
    public void UpdateState(string belongPre, bool isLockedPre)
    {
        lockedLevel = GameSettings.GetLevelLocked(this, belongPre, isLockedPre);
        countMedal = GameSettings.GetLevelMedal(id);
        isNew = GameSettings.GetLevelNew(this);

        PlayerInfo[] referPlayerArray = PlayerInfoModel.GetPlayerList(id);
        // Caps the roster at countPlayer. If countPlayer is 3 and the model returns 5 players, the
        // first 3 are copied into a new array. If countPlayer is 6, the model's array is kept as
        // the same instance.
        if (countPlayer >= referPlayerArray.Length)
        {
            playerArray = referPlayerArray;
        }
        else
        {
            playerArray = new PlayerInfo[countPlayer];
            for (int i = 0; i < countPlayer; i++)
            {
                playerArray[i] = referPlayerArray[i];
            }
        }

        chapterInfo = LevelInfoModel.GetChapterInfoById(chapterId);
        modeInfo = ModeInfoModel.GetModeInfo(this.ModeId);
        carInfo = CarInfoModel.GetCarInfo(carId);

        // When this level's chapter is unlocked, the first entry of that chapter's level array is
        // unlocked too. GetChapterArray must therefore return at least one element for such
        // chapters.
        if (chapterInfo != null && !chapterInfo.Locked)
        {
            GameSettings.UnlockLevel(LevelInfoModel.GetChapterArray(chapterId)[0]);
        }
    }

    /// <summary>
    /// Forces the car limit with the given car. A later UpdateState resolves carInfo again from
    /// this new carId.
    /// </summary>
    public void SetTestCar(CarInfo carInfo)
    {
        this.isCarLimit = true;
        this.carId = carInfo.Id;
        this.carInfo = carInfo;
    }

    /// <summary>
    /// For a chapter level with indexParent 3 and indexChild 5 the result is "3-5". Without a
    /// chapter (chapterId -1) it is "0-5".
    /// </summary>
    public void SetSerialNum(int indexParent, int indexChild)
    {
        if (chapterId >= 0)
        {
            this.SerialNum = string.Format("{0}-{1}", indexParent, indexChild);
        }
        else
        {
            this.SerialNum = string.Format("{0}-{1}", 0, indexChild);
        }
    }

    public string SerialNum
    {
        get { return this.serialNum; }
        set { this.serialNum = value; }
    }

    /// <summary>
    /// Gives "Level_3-5" for a chapter level after SetSerialNum, "Level_" if it was never called,
    /// and "Level_42" for a non-chapter level with id 42.
    /// </summary>
    public string SerialName
    {
        get
        {
            string serialNumStr = string.Empty;
            if (this.chapterId >= 0)
            {
                serialNumStr = this.SerialNum;
            }
            else
            {
                serialNumStr = this.Id.ToString();
            }
            return string.Format("Level_{0}", serialNumStr);
        }
    }

    private bool isNew;

    public bool IsNew
    {
        get { return this.isNew; }
        set { this.isNew = value; }
    }

    /// <summary>
    /// Any medal at all counts as passed.
    /// </summary>
    public bool IsPass
    {
        get { return this.CountMedal > 0; }
    }

    public bool LockedLevel
    {
        get { return this.lockedLevel; }
        set { this.lockedLevel = value; }
    }

    public int CountMedal
    {
        get { return this.countMedal; }
        set { this.countMedal = value; }
    }

    /// <summary>
    /// Joins the localized direction word, the caesura separator and the lap text, with Round
    /// filled into the lap format.
    /// </summary>
    public string DirectionAndRound
    {
        get
        {
            return (IsDirectionPositive ? i18n.GetString(StringData.STR_MAP_FORWARD) : i18n.GetString(StringData.STR_MAP_BACKWARD)) + i18n.GetString(StringData.STR_COMMON_SEPARATOR_CAESURA)
                   + string.Format(i18n.GetString(StringData.STR_MAP_LAP), Round);
        }
    }

    public PlayerInfo[] PlayerArray
    {
        get { return this.playerArray; }
        set { this.playerArray = value; }
    }

    /// <summary>
    /// Built once from playerArray, which must already be set by UpdateState or
    /// CreatePlayerList4Battle. A car with no current paint gets one from its paint list, stepping
    /// through the list per car id. For example, three players on a car with two paints get indexes
    /// 0, 1, 0. The paint list for such a car must not be empty.
    /// </summary>
    public List<VehicleInfo> PlayerList
    {
        get
        {
            if (this.playerList == null)
            {
                Dictionary<int, int> paintIndex = new Dictionary<int, int>();

                this.playerList = new List<VehicleInfo>();
                foreach (var player in playerArray)
                {
                    if (player.CarInfo.PaintCurrent == null)
                    {
                        int carId = player.CarInfo.Id;
                        PaintInfo[] paintInfoList = PaintInfoModel.GetPaintList(carId);
                        if (paintIndex.ContainsKey(carId))
                        {
                            paintIndex[carId] += 1;
                        }
                        else
                        {
                            paintIndex.Add(carId, 0);
                        }
                        if (paintIndex[carId] >= paintInfoList.Length)
                        {
                            paintIndex[carId] = 0;
                        }

                        // Writes the chosen paint into the player's CarInfo object itself, so it
                        // persists beyond this list.
                        player.CarInfo.PaintCurrent = paintInfoList[paintIndex[carId]];
                    }
                    playerList.Add(new VehicleInfo(false, player.Name, player.ImgHead, player.CarInfo, player.Intelligent));
                }
            }

            // Runs on every access, including cached ones, so paint changes reach the vehicles.
            foreach (VehicleInfo vehicle in playerList)
            {
                vehicle.UpdateCarPaint();
            }

            return this.playerList;
        }
    }

    /// <summary>
    /// Static, and reset at the start of each CreatePlayerList4Battle call, so generated names are
    /// only unique within one battle roster.
    /// </summary>
    private static List<string> randomNameList;
    public void CreatePlayerList4Battle(EntityPlayerInfo[] battlePlayerArray)
    {
        List<PlayerInfo> playerList = new List<PlayerInfo>();
        randomNameList = new List<string>();
        for (int i = 0; i < battlePlayerArray.Length; i++)
        {
            // Passes the 1-based position among accepted players. An entry that converts to null
            // is skipped and uses no position: for [a, null, b], a gets 1 and b gets 2.
            PlayerInfo player = battlePlayerArray[i].Convert2PlayerInfo(playerList.Count + 1);
            if (player != null)
            {
                //检验随机名是否重复（暂时解决方案）
                if (string.IsNullOrEmpty(player.Name))
                {
                    player.Name = UserInfoModel.GetRandomName();
                    while (randomNameList.Contains(player.Name))
                    {
                        player.Name = UserInfoModel.GetRandomName();
                    }
                    randomNameList.Add(player.Name);
                }
                playerList.Add(player);
            }
        }

        this.playerArray = playerList.ToArray();

        // Clearing the cache makes the PlayerList getter rebuild from the new playerArray; without
        // it the old roster would stay.
        this.playerList = null;
        this.playerList = this.PlayerList;
    }

    private ChapterInfo chapterInfo;
    private ModeInfo modeInfo;
    private CarInfo carInfo;

    public ChapterInfo ChapterInfo
    {
        get { return this.chapterInfo; }
        set { this.chapterInfo = value; }
    }

    public ModeInfo ModeInfo
    {
        get { return this.modeInfo; }
        set { this.modeInfo = value; }
    }

    public CarInfo CarInfo
    {
        get { return this.carInfo; }
    }

    public EntityRaceInfo RaceOfBattleInfo { get; set; }

    /// <summary>
    /// Reads ModeInfo.DescId, so UpdateState must have resolved modeInfo first. In time mode the
    /// pass threshold is formatted as a time string, and in other modes it is used as a plain
    /// number.
    /// </summary>
    public string GetConditionPassShow()
    {
        if (modeId == ModeInfoData.MODE_TIME)
        {
            return string.Format(i18n.GetString(this.ModeInfo.DescId), Utils.ConvertTime2String(ConditionPass));
        }
        else
        {
            return string.Format(i18n.GetString(this.ModeInfo.DescId), ConditionPass);
        }
    }

    /// <summary>
    /// A negative condition or an unlisted modeId gives an empty string. Only time mode converts
    /// the value to a time string.
    /// </summary>
    public string GetConditionShow(int condition)
    {
        if (condition >= 0)
        {
            switch (modeId)
            {
                case ModeInfoData.MODE_RANK:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_RANK_CONDITION), condition);
                case ModeInfoData.MODE_TIME:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_TIME_CONDITION), Utils.ConvertTime2String(condition));
                case ModeInfoData.MODE_IMPACT:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_IMPACT_CONDITION), condition);
                case ModeInfoData.MODE_COIN:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_COIN_CONDITION), condition);
                case ModeInfoData.MODE_DRIFT:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_DRIFT_CONDITION), condition);
                case ModeInfoData.MODE_SURVIVOR:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_SURVIVOR_CONDITION), condition);
                default:
                    return string.Empty;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Maps a MedalRankEnum index to its threshold. Any other index becomes -1, which
    /// GetConditionShow turns into an empty string.
    /// </summary>
    public string GetConditionShowByIndex(int medalIndex)
    {
        int condition = -1;
        switch (medalIndex)
        {
            case (int)LevelInfo.MedalRankEnum.gold:
                condition = conditionGold;
                break;
            case (int)LevelInfo.MedalRankEnum.silver:
                condition = conditionSilver;
                break;
            case (int)LevelInfo.MedalRankEnum.copper:
                condition = conditionCopper;
                break;
            default:
                condition = -1;
                break;
        }

        return GetConditionShow(condition);
    }

    /// <summary>
    /// Needs carInfo, which is set by UpdateState or SetTestCar. The prefix reads as a restriction
    /// when the car is limited and as a recommendation when it is not.
    /// </summary>
    public string GetCarLimitShow()
    {
        string str = null;
        if (this.isCarLimit)
        {
            str = i18n.GetString(StringData.STR_LEVEL_RESTRICTION);
        }
        else
        {
            str = i18n.GetString(StringData.STR_LEVEL_RECOMMEND);
        }
        return str + i18n.GetString(this.carInfo.NameId);
    }

    /// <summary>
    /// Returns the easiest positive medal threshold, checking copper, then silver, then gold. With
    /// copper 0, silver 90 and gold 60 it returns 90. If none is positive it returns 0.
    /// </summary>
    public int ConditionPass
    {
        get
        {
            if (ConditionCopper > 0)
            {
                return ConditionCopper;
            }
            else if (ConditionSilver > 0)
            {
                return ConditionSilver;
            }
            else if (ConditionGold > 0)
            {
                return ConditionGold;
            }
            return 0;
        }
    }

    public int Id
    {
        get { return this.id; }
        set { this.id = value; }
    }

    public int ChapterId
    {
        get { return this.chapterId; }
        set { this.chapterId = value; }
    }

    public string Belong
    {
        get { return this.belong; }
        set { this.belong = value; }
    }

    /// <summary>
    /// Career and special levels both count as racing levels.
    /// </summary>
    public bool IsRacingLevel
    {
        get { return IsCareerLevel || IsSpecialLevel; }
    }

    /// <summary>
    /// Belong must be non-null for this and the other Is*Level checks.
    /// </summary>
    public bool IsCareerLevel
    {
        get { return Belong.Equals(LevelModeEnum.career.ToString()); }
    }

    public bool IsSpecialLevel
    {
        get { return Belong.Equals(LevelModeEnum.special.ToString()); }
    }

    public bool IsGuideLevel
    {
        get { return Belong.Equals(LevelModeEnum.guide.ToString()); }
    }

    public bool IsTestLevel
    {
        get { return Belong.Equals(LevelModeEnum.test.ToString()); }
    }

    public bool IsBattleLevel
    {
        get { return Belong.Equals(LevelModeEnum.battle.ToString()); }
    }

    public int NameMapId
    {
        get { return this.nameMapId; }
        set { this.nameMapId = value; }
    }

    public string MapId
    {
        get { return this.mapId; }
        set { this.mapId = value; }
    }

    public string MapImg
    {
        get { return this.mapImg; }
        set { this.mapImg = value; }
    }

    public int Difficulty
    {
        get { return this.difficulty; }
        set { this.difficulty = value; }
    }

    public int ModeId
    {
        get { return this.modeId; }
        set { this.modeId = value; }
    }

    public int ConditionGold
    {
        get { return this.conditionGold; }
        set { this.conditionGold = value; }
    }

    public int ConditionSilver
    {
        get { return this.conditionSilver; }
        set { this.conditionSilver = value; }
    }

    public int ConditionCopper
    {
        get { return this.conditionCopper; }
        set { this.conditionCopper = value; }
    }

    public int TimeLimit
    {
        get { return this.timeLimit; }
        set { this.timeLimit = value; }
    }

    public int PropId
    {
        get { return this.propId; }
        set { this.propId = value; }
    }

    public int TrafficId
    {
        get { return this.trafficId; }
        set { this.trafficId = value; }
    }

    /// <summary>
    /// Exposes the int form of CoinQuantityEnum set by the constructor.
    /// </summary>
    public int CoinQuantity
    {
        get { return this.coinQuantity; }
        set { this.coinQuantity = value; }
    }

    public bool IsDirectionPositive
    {
        get { return this.isDirectionPositive; }
        set { this.isDirectionPositive = value; }
    }

    public int Round
    {
        get { return this.round; }
        set { this.round = value; }
    }

    public bool IsCarLimit
    {
        get { return this.isCarLimit; }
        set { this.isCarLimit = value; }
    }

    /// <summary>
    /// -1 means no car was configured.
    /// </summary>
    public int CarId
    {
        get { return this.carId; }
        set { this.carId = value; }
    }

    public int CountPlayer
    {
        get { return this.countPlayer; }
        set { this.countPlayer = value; }
    }

    /// <summary>
    /// RatioAI and RatioTime default to 1 when the constructor is not given them.
    /// </summary>
    public float RatioAI
    {
        get { return this.ratioAI; }
        set { this.ratioAI = value; }
    }

    public float RatioTime
    {
        get { return this.ratioTime; }
        set { this.ratioTime = value; }
    }

    /// <summary>
    /// Stays null when the constructor is not given a gift.
    /// </summary>
    public int? GiftId
    {
        get { return this.giftId; }
        set { this.giftId = value; }
    }

    /// <summary>
    /// Read-only, and fixed by the lookup in the constructor.
    /// </summary>
    public AwardInfo AwardInfo
    {
        get { return this.awardInfo; }
    }
}

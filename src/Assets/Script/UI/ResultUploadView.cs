/*
 * Upload panel for an online match result. Awake fills the fixed labels, and Init writes the
 * player's score formatted by game mode. The caller then moves the panel through ShowUploading,
 * ShowUploadFail (which shows retry) and ShowRank. Start binds the retry and close delegates to
 * their buttons.
 */
using UnityEngine;

/**
 * 联网对战的成绩上传：本次成绩、上传前后的排名
 */
public class ResultUploadView : AbstractView
{
    public UITexture mask;

    public UILabel labelScoreHint;
    public UILabel labelScore;
    public UILabel labelNewRecord;

    public UILabel labelRankHint;
    public UILabel labelRankOld;
    public UILabel labelRankNew;
    public UILabel labelRankChange;

    public UILabel labelUploading;

    public LabelButtonWidget btnRetry;
    public ImageButtonWidget btnClose;

    public UIEventListener.VoidDelegate delRetry;
    public UIEventListener.VoidDelegate delClose;

    private void Awake()
    {
        labelScoreHint.text = i18n.GetString(StringData.STR_BATTLE_RESULT_SCORE);
        labelRankHint.text = i18n.GetString(StringData.STR_BATTLE_RESULT_RANK);
        labelNewRecord.text = i18n.GetString(StringData.STR_BATTLE_NEW_RECORD);
        labelUploading.text = i18n.GetString(StringData.STR_BATTLE_RESULT_UPLOADING);
        btnRetry.SetLabel(StringData.STR_BTN_GO_RETRY);
    }

    private void Start()
    {
        btnRetry.SetDelegate(delRetry);
        btnClose.SetDelegate(delClose);
    }

    public void Init(LevelInfo levelInfo, ItemPlayerResultWidget hero)
    {
        // Impact and drift modes put hero.Score into their format strings. Every other mode shows
        // hero.Time as a time string.
        switch (levelInfo.ModeId)
        {
            case ModeInfoData.MODE_IMPACT:
                labelScore.text = string.Format(i18n.GetString(StringData.STR_BATTLE_RANK_RUSULT_IMPACT), hero.Score);
                break;
            case ModeInfoData.MODE_DRIFT:
                labelScore.text = string.Format(i18n.GetString(StringData.STR_BATTLE_RANK_RUSULT_DRIFT), hero.Score);
                break;
            default:
                labelScore.text = Utils.ConvertTime2String(hero.Time);
                break;
        }
    }

    public void ShowUploading()
    {
        labelUploading.text = i18n.GetString(StringData.STR_BATTLE_RESULT_UPLOADING);
        labelUploading.gameObject.SetActive(true);
        labelRankOld.text = string.Empty;
        labelRankNew.text = string.Empty;
        labelRankChange.text = string.Empty;
        btnRetry.Hide();
    }

    public void ShowUploadFail()
    {
        // The uploading label stays visible and now shows the error text, and the retry button
        // appears.
        labelUploading.text = i18n.GetString(StringData.STR_BATTLE_ENTER_ERROR);
        btnRetry.Show();
    }

    public void ShowRank(int? rankOld, int rankNew)
    {
        labelUploading.gameObject.SetActive(false);

        // A missing old rank shows the no-rank text, and no change is computed.
        labelRankOld.text = rankOld.HasValue ? rankOld.Value.ToString() : i18n.GetString(StringData.STR_BATTLE_RANK_NONE);
        labelRankNew.text = rankNew.ToString();

        // A lower number is a better rank. Old 12 and new 5 show a rise of 7, old 5 and new 12
        // show a drop of 7, and equal ranks leave the change blank.
        if (rankOld.HasValue && rankOld.Value > rankNew)
        {
            labelRankChange.text = string.Format(i18n.GetString(StringData.STR_BATTLE_RESULT_RANK_VAL), i18n.GetString(StringData.STR_BATTLE_RESULT_RANK_UP), rankOld.Value - rankNew);
        }
        else if (rankOld.HasValue && rankOld.Value < rankNew)
        {
            labelRankChange.text = string.Format(i18n.GetString(StringData.STR_BATTLE_RESULT_RANK_VAL), i18n.GetString(StringData.STR_BATTLE_RESULT_RANK_DOWN), rankNew - rankOld.Value);
        }
        else
        {
            labelRankChange.text = string.Empty;
        }
    }
}

using UnityEngine;

/**
 * 联网对战成绩刷新后，上传成绩并显示排名的变化
 */
public class ResultUploadController : AbstractController
{
    private ResultUploadView resultUploadView;
    private NetController netController;
    private LevelInfo levelInfo;
    private ItemPlayerResultWidget hero;

    void Awake()
    {
        // A NetController of its own is added here, so the view's retry and the first upload share
        // it.
        netController = gameObject.AddComponent<NetController>();
        resultUploadView = GetComponent<ResultUploadView>();
        // Wired in Awake, so retry calls the same Upload that Init starts.
        resultUploadView.delRetry = Upload;
        resultUploadView.delClose = Back;
    }

    private void Init(LevelInfo levelInfo, ItemPlayerResultWidget hero)
    {
        this.levelInfo = levelInfo;
        this.hero = hero;

        resultUploadView.Init(levelInfo, hero);

        // Upload takes a button only to fit the view's delegate; the first upload has none.
        Upload(null);
    }

    private void Upload(GameObject button)
    {
        resultUploadView.ShowUploading();

        netController.RequestUploadResult(UploadSuccess, UploadFail, hero.Score, hero.Time2Upload);
    }

    private void UploadSuccess(object obj)
    {
        ResponseUploadResult response = (ResponseUploadResult)obj;
        // A reply with a non-zero status is shown like a network failure, with retry, and records
        // nothing.
        if (response.status != 0)
        {
            UploadFail();
            return;
        }

        // 服务器收下了成绩，才记为本关最好成绩
        GameSettings.RefreshLevelResult(levelInfo, hero.Score, hero.Time, true);

        resultUploadView.ShowRank(response.rankOld, response.rankNew);
    }

    private void UploadFail()
    {
        resultUploadView.ShowUploadFail();
    }

    public override void Back(GameObject button)
    {
        Remove();
    }

    public static ResultUploadController Create(ResultController parentController, LevelInfo levelInfo, ItemPlayerResultWidget hero)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load(Constant.RES_VIEW_RESULT_UPLOAD));
        obj.transform.parent = parentController.transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        obj.transform.localEulerAngles = Vector3.zero;

        ResultUploadController controller = obj.GetComponent<ResultUploadController>();
        // Pushed before Init, so the view is on the stack before the upload starts.
        parentController.PushView(controller);
        controller.Init(levelInfo, hero);
        return controller;
    }
}

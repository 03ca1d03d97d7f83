/*
 * Controls the result screen after a won level. Create instantiates the view and calls Init, which
 * fills it and starts a reward guide when one is due. The main button returns to common scene 0,
 * while Continue picks 10 or 11 depending on whether the level is a battle level; Back does the
 * same only after every treasure is opened.
 */
using UnityEngine;
using static GameData;

public class ResultAfterWinController : AbstractController {
        private ResultAfterWinView resultAfterWinView;
        private ResultInfo resultInfo;
        private UIEventListener.VoidDelegate delBack;

	/// <summary>
	/// Awake runs during Instantiate, so the view reference and button delegates exist before
	/// Create calls Init.
	/// </summary>
	void Awake() {
                resultAfterWinView = GetComponent<ResultAfterWinView>();
                resultAfterWinView.delMain = ShowMainView;
                resultAfterWinView.delContinue = Continue;
        }

        /// <summary>
        /// The controller pushes itself in Start, which runs after Create's Init call.
        /// </summary>
        void Start () {
                PushView (this);
        }

        public override void Update() {
                base.Update();
        }

        private void Init(ResultInfo info) {
                resultInfo = info;
                ItemAssistantWidget.Create(resultAfterWinView.panel,100, ItemAssistantWidget.POS_LEFT_BOTTOM);
                resultAfterWinView.Init(info);
                // delBack is set only here, so Back relies on Init having run.
                delBack = Continue;

                // At most one guide starts, and the first check takes priority.
                if(GuideConstant.NeedShowGuideOne()){
                                resultAfterWinView.ShowGuideResultReward("ShowGuideResultRewardInvoke");
                }else if(GuideConstant.NeedShowGuideSimpleResultWin()){
                        resultAfterWinView.ShowGuideResultReward("ShowGuideSimpleResultWinInvoke");
                }
        }

        //go back to the main view
        private void ShowMainView(GameObject button) {
		SceneConstant.ShowCommonScene(0);
        }

        private void Continue(GameObject button) {
				if (!resultInfo.LevelInfo.IsBattleLevel) {
						SceneConstant.ShowCommonScene(10);
				} else {
						SceneConstant.ShowCommonScene(11);
				}
        }

        /// <summary>
        /// Back is ignored until IsTreasureAllOpened returns true.
        /// </summary>
        public override void Back(GameObject button) {
                if (resultAfterWinView.IsTreasureAllOpened()) {
                        delBack(button);
                }
        }

        public static AbstractController Create(ResultInfo info) {
                GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewResultAfterWin"));
                obj.GetComponent<ResultAfterWinController>().Init(info);
                return obj.GetComponent<ResultAfterWinController>();
        }

}

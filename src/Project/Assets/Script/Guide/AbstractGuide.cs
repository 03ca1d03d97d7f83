using UnityEngine;

/// <summary>
/// 新手引导抽象类
/// </summary>
public class AbstractGuide : MonoBehaviour {
	public enum StepEnum{
		race,
		main,
		level,
		car,
		equip,
		lose,
		win,
		reward,
	}
	
	private string invokingMethod;
	private string stepName;
	
	public UITexture mask;
	public UILabel labelTip;
	public LabelButtonWidget btnSkip;
	
	public UIEventListener.VoidDelegate delConfirm; //请教助手时设置
	
	protected ItemAssistantWidget assistantWidget; //小助手部件类
	protected int step; //当前步骤	
	protected BetterList<Constant.VoidVoidDelegate> guideList;
	
	// Use this for initialization
	void Start () {	
		btnSkip.SetDelegate(Skip);
	}
	
	/// <summary>
	/// 跳过
	/// </summary>
	/// <param name="button">
	/// A <see cref="GameObject"/>
	/// </param>
	private void Skip(GameObject button){
		ComponentConstant.CreateDialog(null, null, i18n.GetString(560), delConfirm);
	}
	
	/// <summary>
	/// 跳过抽取车辆部分的步骤(抽卡 抽car)
	/// </summary>
	/// <param name="button">
	/// A <see cref="GameObject"/>
	/// </param>
	public void SkipOne(GameObject button){
		GuideConstant.FinishGuideOne();
		
		SceneConstant.ShowCommonScene();
	}
	
	/// <summary>
	/// 跳过修车和清除道具部分的步骤(改装+清除道具)
	/// </summary>
	/// <param name="button">
	/// A <see cref="GameObject"/>
	/// </param>
	public void SkipTwo(GameObject button){
		GuideConstant.FinishGuideTwo();
		GuideConstant.FinishGuideThree();
		
		SceneConstant.ShowCommonScene();
	}
	
	/// <summary>
	/// 跳过清除道具部分的步骤
	/// </summary>
	/// <param name="button">
	/// A <see cref="GameObject"/>
	/// </param>
	public void SkipThree(GameObject button){
		GuideConstant.FinishGuideThree();
		
		SceneConstant.ShowCommonScene();
	}
	
	public void SkipSimple(GameObject button){
		UMengConstant.CheckFirstSkipGuide(stepName);
		
		GuideConstant.FinishGuideSimple();
		
		GameObject[] arrItem = GameObject.FindGameObjectsWithTag("ItemGuide");
		foreach(GameObject item in arrItem){
			DestroyImmediate(item);
		}
		Remove();
	}
	
	/// <summary>
	/// 初始化引导界面
	/// </summary>
	/// <param name="minDepth">
	/// A <see cref="System.Int32"/>
	/// </param>
	public void Init(int minDepth){
		btnSkip.SetLabel(577);
		
		// Adds to the prefab's own depth rather than replacing it, so the guide draws above
		// anything from minDepth up. A mask at depth 5 with minDepth 20 ends at 125. Calling Init
		// again would raise the depth again.
		mask.depth += minDepth + 100;
		labelTip.depth += minDepth + 100;
		
		labelTip.gameObject.SetActive(false);
		
		btnSkip.AdjustDepth(minDepth + 100);
	}
	
	/// <summary>
	/// 创建引导界面
	/// </summary>
	/// <param name="minDepth">
	/// A <see cref="System.Int32"/>
	/// </param>
	/// <returns>
	/// A <see cref="GameObject"/>
	/// </returns>
	public static GameObject CreateGuide(GameObject parent, int minDepth){
		GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewGuide"));
		// With no parent it falls back to the PanelRoot tag, which must exist.
		GameObject resetParent = (null != parent)? parent : GameObject.FindGameObjectWithTag("PanelRoot");
		obj.transform.parent = resetParent.transform;
		obj.transform.localPosition = resetParent.transform.localPosition;		
		obj.transform.localScale = resetParent.transform.localScale;		
		obj.transform.localEulerAngles = resetParent.transform.localEulerAngles;
		
		obj.GetComponent<AbstractGuide>().Init(minDepth);
		
		return obj;
	}
	
	/// <summary>
	/// 下一步骤
	/// </summary>
	public void NextStep(){
		// This clears every ItemGuide-tagged object in the scene, not only this guide's. It
		// destroys them immediately so no tag lookup in the same frame still finds them.
		GameObject[] arrItem = GameObject.FindGameObjectsWithTag("ItemGuide");
		foreach(GameObject item in arrItem){
			DestroyImmediate(item);
		}
		
		// step is raised before it is used as an index, so it must start one below the first entry
		// to run (-1 runs guideList[0]). Once past the end nothing runs and the guide stays open
		// until Remove.
		step++;
		if(step < guideList.size){
			guideList[step]();
		}
	}
	
	/// <summary>
	/// 继承组件
	/// </summary>
	/// <param name="guide">
	/// A <see cref="AbstractGuide"/>
	/// </param>
	/// <param name="del">
	/// A <see cref="UIEventListener.VoidDelegate"/>
	/// </param>
	public void InheritComponent(AbstractGuide guide, 
			UIEventListener.VoidDelegate del, string stepNameNew){
		mask = guide.mask;
		labelTip = guide.labelTip;
		btnSkip = guide.btnSkip;
		stepName = stepNameNew;
		// With a null del the skip button is removed and delConfirm keeps its earlier value.
		if(del != null){ //显示跳过按钮
			delConfirm = del;
		}else{
			btnSkip.Remove(); //删除跳过按钮
		}
	}
	
	/// <summary>
	/// 设置掩盖的响应回调
	/// </summary>
	/// <param name="del">
	/// A <see cref="UIEventListener.VoidDelegate"/>
	/// </param>
	public void SetMaskDelegate(UIEventListener.VoidDelegate del){
		UIEventListener.Get(mask.gameObject).onClick = del;
	}
	
	/// <summary>
	/// 快进聊天信息
	/// </summary>
	/// <param name="invoke">
	/// A <see cref="System.String"/>
	/// </param>
	public void SpeedUpChatMsg(string invoke){
		invokingMethod = invoke;
		
		SetMaskDelegate(DelSpeedUpChatMsg);
	}
	
	/// <summary>
	/// 快进聊天信息
	/// </summary>
	/// <param name="button">
	/// A <see cref="GameObject"/>
	/// </param>
	protected void DelSpeedUpChatMsg(GameObject button){
		// The mask handler is cleared first, so a second tap does nothing until SpeedUpChatMsg is
		// called again.
		SetMaskDelegate(null);
		
		// This only acts while the named method is still pending. It prints the whole chat, then
		// reschedules the method 0.1 s ahead instead of its remaining delay.
		if(IsInvoking(invokingMethod)){	
			assistantWidget.PrintChatImmediately();
			
			CancelInvoke(invokingMethod);
			Invoke(invokingMethod, 0.1f);
		}
	}
	
	/// <summary>
	/// 设置文字内容
	/// </summary>
	/// <param name="tip">
	/// A <see cref="System.String"/>
	/// </param>
	public void SetLabelTip(string tip){
		labelTip.text = tip;
		
		// A null or empty tip hides the label.
		if(string.IsNullOrEmpty(tip)){
			labelTip.gameObject.SetActive(false);
		}else{
			labelTip.gameObject.SetActive(true);
		}
	}
	
	public void Remove(){
		Destroy(gameObject);
	}
}

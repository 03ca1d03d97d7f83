using UnityEngine;

public class TutorialView : MonoBehaviour
{
    public GameObject cameraObject;

    public UITexture screen;
    public GameObject objAssistant;
    public RaceUI_LabelWriter labelChat;
    public UILabel labelCondition;
    public UISprite spriteImgNext;

    public ParticleSystem particleButtonSelector;
    public GameObject btnSkip;

    //turn buttons
    public GameObject turnLeftCollider;
    public GameObject turnRightCollider;

    public GameObject btnSelectorInput;  
    public GameObject btnSelectorCamera;

    public GameObject btnSelectorProp;
    public UISprite regionSelectorLap;
    public UISprite regionSelectorMode;

    [HideInInspector]
    public RaceUI_NGUI raceUI;

    private bool blingNextEnable;
    private float blingNextTime = 0f;
    private int blingState = 0;
    private static readonly string[] imgNextNames = new string[]{"img_chat_next_1","img_chat_next_2"};

    private int enableScreenClick;
    private  UIEventListener.VoidDelegate screenClickHandler;

    private bool enableParticle;
    private float particleTime;

    private bool showLabel;
    private float labelBlingStep = 2f;

    public void Setup(RaceUI_NGUI ui,UIEventListener.VoidDelegate scrHandler)
    {
        UIEventListener.Get(screen.gameObject).onClick = OnScreenClicked;
        UIEventListener.Get(btnSkip).onClick = delegate(GameObject go) { SkipTutorial(); };
        screenClickHandler = scrHandler;
        raceUI = ui;
    }

    public void Show(bool show)
    {
        cameraObject.SetActive(show);
    }

    public void Suspend()
    {
        labelChat.Suspend();
        cameraObject.SetActive(false);
    }

    public void Continue()
    {
        labelChat.Continue();
     }

    public bool EnableScreenClick{
        get{return enableScreenClick ==-1;}
        set{ enableScreenClick += value? 1:-1;}
    }

    public void OnScreenClicked(GameObject go)
    {
        if (screenClickHandler != null)
        {
            if (enableScreenClick == 0)
            screenClickHandler(go); 
            else if (!labelChat.Finished)
            {
                labelChat.ShowAll();
            }
        }
    }

    public void BlingImgNext(float deltaTime)
    {
        if (blingNextEnable)
        {
            blingNextTime += deltaTime;
            if (blingNextTime > 0.5f)
            {
                blingNextTime = 0f;
                blingState = 1 - blingState;
                spriteImgNext.spriteName = imgNextNames[blingState];
            }
        }

        if (enableParticle)
        {
            particleTime += deltaTime; 
            particleButtonSelector.Simulate(particleTime);
        }

        if (showLabel)
        {
            labelCondition.alpha += deltaTime * labelBlingStep;
            if (labelCondition.alpha >= 1f)
            {
                labelCondition.alpha = 1f;
                labelBlingStep = -labelBlingStep;
            }
            else if (labelCondition.alpha <= 0f)
            {
                labelCondition.alpha = 0f;
                labelBlingStep = -labelBlingStep;
            }
        }
    }

    private void OnAssistantShown(GameObject go)
    {
        EnableScreenClick = true;

        showLabel = true;
        labelCondition.alpha = 1f;
        labelBlingStep = 2f;
        labelCondition.gameObject.SetActive(true);
    }

    public void ShowAssistant(string content)
    {
        labelChat.Setup(content,OnAssistantShown);
        objAssistant.SetActive(true);
        EnableScreenClick = false;

        showLabel = false;
        labelCondition.gameObject.SetActive(false);
    }

    public void HideAssistant()
    {
        objAssistant.SetActive(false);
    }

    public void BlingImgNext(bool on)
    {
        blingNextEnable = on;
        spriteImgNext.cachedGameObject.SetActive(on);
    }

    public void ShowTip(string tip)
    {
        labelCondition.text = tip;
    }

    public void ShowSkipButton(bool show)
    {
        btnSkip.SetActive(show);
    }

    private void StartParticleButtonSelector(GameObject go)
    {
        enableParticle = true;
        particleTime = 0f;
        particleButtonSelector.enableEmission = true;
        particleButtonSelector.transform.parent = go.transform;
        particleButtonSelector.transform.localPosition = Vector3.zero;
        particleButtonSelector.transform.localEulerAngles = Vector3.zero;
    }

    private void StopParticleButtonSelector()
    {
        particleButtonSelector.enableEmission = false;
        enableParticle = false;
            particleTime = 0f;
    }

    public void ShowSelector_Turn(bool show,UIEventListener.VoidDelegate handler)
    {
        turnLeftCollider.SetActive(show);
        turnRightCollider.SetActive(show);
        if (show)
        {
            UIEventListener.Get(turnLeftCollider).onClick = handler;
            UIEventListener.Get(turnRightCollider).onClick = handler;
        }
    }

    public void EnableScreenCollider(bool enable,float a)
    {
        screen.GetComponent<BoxCollider>().enabled = enable;
        screen.alpha = a;
    }

    public void ShowSelector_Input(UIEventListener.VoidDelegate handler)
    {
        this.btnSelectorInput.SetActive(true);
        UIEventListener.Get(btnSelectorInput).onClick = handler;
        StartParticleButtonSelector(btnSelectorInput);
    }

    public void HideSelector_Input()
    {
        btnSelectorInput.SetActive(false);
        StopParticleButtonSelector();
    }

    public void ShowSelector_Camera(UIEventListener.VoidDelegate handler)
    {
        this.btnSelectorCamera.SetActive(true);
        UIEventListener.Get(btnSelectorCamera).onClick = handler;
        StartParticleButtonSelector(btnSelectorCamera);
    }

    public void HidelSelector_Camera()
    {
        btnSelectorCamera.SetActive(false);
        StopParticleButtonSelector();
    }

    public void ShowSelector_Prop( Vector3 pos,UIEventListener.VoidDelegate handler)
    {
        btnSelectorProp.transform.localPosition = pos;
        btnSelectorProp.SetActive(true);
        UIEventListener.Get(btnSelectorProp).onClick = handler;
        StartParticleButtonSelector(btnSelectorProp);
    }

    public void HideSelector_Prop()
    {
        btnSelectorProp.SetActive(false);
        StopParticleButtonSelector();
    }

    public void ShowSelector_InfoLap(bool show)
    {
        regionSelectorLap.gameObject.SetActive(show);
    }

    public void ShowSelector_InfoMode(bool show)
    {
        regionSelectorMode.gameObject.SetActive(show);
    }

    UIWidget[] hiliWidgets;
    public void HilightSelectorObject(GameObject go, bool hili)
    {
        if (hili)
        {
            hiliWidgets = go.GetComponentsInChildren<UIWidget>(); 
        }

        int depth = hili? 300:-300;
        for (int i = 0; i < hiliWidgets.Length; i++)
        {
            hiliWidgets[i].depth += depth;
        }
    }

    public bool isScreenInputMode()
    {
        return raceUI.GetInputMode() == RaceUIBase.InputMode.ScreenMode;
    }

    public void ShowControl_InfoPanel(bool show)
    {
        raceUI.infoPanel.SetActive(show);
    }

    public void HiliControl_InfoPane(bool hili)
    {
        HilightSelectorObject(raceUI.infoPanel,hili);
    }

    public void ShowControl_SwitchInput(bool show)
    {
        raceUI.btnSwitchInput.SetActive(show);
    }

    public void HiliControl_SwitchInput(bool hili)
    {
        HilightSelectorObject(raceUI.btnSwitchInput.cachedGameObject,hili);    
    }

    public void ShowControl_VideoRec(bool show)
    {
        raceUI.spriteVideoRec.cachedTransform.parent.gameObject.SetActive(show);
    }

    public void ShowControl_Camera(bool show)
    {
        raceUI.btnCamera.SetActive(show);
    }

    public void HiliControl_Camera(bool hili)
    {
        HilightSelectorObject(raceUI.btnCamera.cachedGameObject,hili);
    }

    public void ShowControl_Pause(bool show)
    {
        raceUI.btnPause.SetActive(show);
    }

    public void ShowControl_Nitro(bool show)
    {
        raceUI.itemNitro.SetActive(show);
    }

    public void HiliControl_Nitro(bool hili)
    {
        HilightSelectorObject(raceUI.itemNitro.gameObject,hili);
    }

    public void ShowControl_Super(bool show)
    {
        raceUI.itemSuper.SetActive(show);
    }

    public void HiliControl_Super(bool hili)
    {
        HilightSelectorObject(raceUI.itemSuper.gameObject,hili);
    }

    public void ShowControl_Magnent(bool show)
    {
        raceUI.itemMagnet.SetActive(show);
    }

    public void HiliControl_Magnet(bool hili)
    {
        HilightSelectorObject(raceUI.itemMagnet.gameObject,hili);
    }

    public void ShowControl_Turn(bool show)
    {
        raceUI.btnTurnLeft.SetActive(show);
        raceUI.btnTurnRight.SetActive(show);
    }

    public void HiliControl_Turn(bool hili)
    {
        HilightSelectorObject(raceUI.btnTurnLeft.target.gameObject,hili);
        HilightSelectorObject(raceUI.btnTurnRight.target.gameObject,hili);
    }

    public void BlingTurn(bool show)
    {
        float a = show?1:0;
        raceUI.spriteTurnRight.alpha = raceUI.spriteTurnLeft.alpha = a;
    }

    public void SkipTutorial()
    {        
     ComponentConstant.CreateDialog(null,null,i18n.GetString(560),SkipTutorialImp,null);
    } 

    private void SkipTutorialImp(GameObject go)
    {
        UMengConstant.CheckFirstSkipGuide(AbstractGuide.StepEnum.race.ToString());
        GuideConstant.FinishGuideOne();    
        GuideConstant.FinishGuideSimpleMain();
        SceneConstant.ShowCommonScene(0,0);
    }

}

/*
 * Extends the race score number with two timed animations, driven from Update by currentSec and
 * animationType. The first is a multiplier pop when the factor changes. The second is a one-second
 * add-score sequence: it hides the multiplier (showing a break effect when a reason is given),
 * shrinks the number and slides it toward targetTransform. While the add-score sequence runs, Show
 * and ShowFactor are ignored. The sequence ends in Hide, which restores scale and position, hides
 * the factor and passes the stored score to the caller's callback once. The move endpoints are
 * static, so every instance shares them.
 */
using UnityEngine;
 
/// <summary>
/// Race ui_ number extend effect.
/// Rang on effet for ui number.
/// </summary>
public class RaceUI_NumEx : RaceUI_Num
{
    //动画模式
    private const int ANIMATION_NONE = 0;       //无效果
    private const int ANIMATION_ADDSCORE = 1;   //加分
    private const int ANIMATION_UPDATEFACTOR = 2; //倍数更新


    public GameObject numbers;                  //原有的数字
    public GameObject factorBreak;              //断开的倍数效果
    public UISprite spriteFactor;               //倍数
    public Transform targetTransform;           //数字位置target
    /// <summary>
    /// Reused for each scale write; only x and y are changed, so z stays 1.
    /// </summary>
    private Vector3 showScale = Vector3.one;    //显示缩放
    public float currentSec;                    //当前绽放/隐藏时间  
    public int animationType;                   //动画类型
    
    /// <summary>
    /// Static, so one value serves every instance; AddScore fills it in the coordinate space of
    /// this number's parent.
    /// </summary>
    private static Vector3 moveToPosition;      //移动到位置    
    /// <summary>
    /// Also static; each Awake overwrites it with that instance's starting local position, which
    /// Hide restores.
    /// </summary>
    private static Vector3 moveFromPosition;     //移动初始位置

    //当获取了新分数，而Hide尚未响应时，缓存下新的分数
    //由于显示该分数的逻辑较为复杂（可能直接播放增加分数的动画，有可能出现倍数断开再增加分数的动画），
    //所以把新的分数暂存起来，等这边UI显示完毕以后，再通过回调的方式告知统一管理分数的接口进行切换
    private int driftScore;

    /// <summary>
    /// Set by AddScore and called from Hide with a null sender and driftScore as a float, then
    /// cleared so it fires only once.
    /// </summary>
    private UIEventListener.FloatDelegate finishedCallback;


    /// <summary>
    /// Zero means no factor is shown; ShowFactor skips repeat values, so HideFactor resets this to
    /// let the same factor appear again.
    /// </summary>
    private int currentFactor = 0;//当前倍数

    static readonly Vector3 rightOffset = new Vector3(50f, 0f, 0f);//右侧偏移

    void Awake()
    {
        cachedTransform = this.transform;

        // Captured before any animation moves the number, so it is the rest position.
        moveFromPosition = cachedTransform.localPosition;   
    }

    void Update()
    {
        if (animationType == ANIMATION_ADDSCORE) //加分效果
        {
            // Phases by elapsed seconds: hold until 0.5, hide the break effect and factor until
            // 0.7, shrink and slide until 1.0, then Hide.
            currentSec += Time.deltaTime;

            if (currentSec < 0.5f)
            {
                //原来的分数会显示较大一段时间
            }             
            else if (currentSec < 0.7f)
            {
                if (factorBreak.activeSelf) //倍数断开效果
                {
                    factorBreak.SetActive(false);
                    spriteFactor.cachedGameObject.SetActive(false);
                }
            }
            else if (currentSec < 1f)
            {
                //加上的断开的数字渐缩小，并移动数字中心和原来数字中心大概重合
                showScale.x = showScale.y = (1.7f - currentSec) * (1.7f - currentSec);
                cachedTransform.localScale = showScale;
                // The lerp factor (t - 0.7) * 3.5 runs from 0 at 0.7 to 1.05 at 1.0; Vector3.Lerp
                // clamps it to 1, so the number reaches moveToPosition at about t = 0.986.
                cachedTransform.localPosition = Vector3.Lerp(moveFromPosition, moveToPosition, (currentSec - 0.7f) * 3.5f);
            }
            else
            {
                Hide();
            }

        }
        else if (animationType == ANIMATION_UPDATEFACTOR) //倍数更新效果
        {
            currentSec += Time.deltaTime;

            if (currentSec < 0.3f)
            {
                // Scale (1 - t)^2 * 2 starts at 2, matching what ShowFactor sets, and falls to
                // 0.98 by t = 0.3; there the animation stops and leaves that scale in place.
                showScale.x = showScale.y = (1f - currentSec) * (1f - currentSec) * 2f;
                spriteFactor.cachedTransform.localScale = showScale;
            }
            else
            {
                animationType = ANIMATION_NONE;
            }
        }

    }


    #region public  function
    /// <summary>
    /// 显示分数
    /// </summary>
    /// <param name="num"></param>
    /// <param name="autoClose"></param>
    public override void Show(int num, bool autoClose)
    {
        if (animationType == ANIMATION_ADDSCORE)
        {
            //动画播放中不要干预
            return;
        }

        base.Show(num, autoClose);
        if (spriteFactor != null && spriteFactor.cachedGameObject.activeSelf)
        {
            // Places the factor sprite 50 units right of the entry at index positions in
            // spriteNums, so it sits beside the number that base.Show has just laid out.
            spriteFactor.cachedTransform.localPosition = spriteNums[positions].cachedTransform.localPosition + rightOffset; 
        }
    }

    /// <summary>
    /// 显示倍数
    /// </summary>
    /// <param name="num"></param>
    public void ShowFactor(int num)
    {
        if (animationType == ANIMATION_ADDSCORE)
        {
            //动画播放中不要干预
            return;
        }

        // Repeat values do nothing, so the pop and its sound play only on a change.
        if (currentFactor == num)
        {
             return;
        }
        currentFactor = num;

        if (!spriteFactor.cachedGameObject.activeSelf)
        {
            spriteFactor.cachedGameObject.SetActive(true);
        }
             
        // num indexes spriteNames, so it must lie within that array.
        spriteFactor.spriteName = spriteNames[num];
        // Starts at double size; Update shrinks it during the factor animation.
        spriteFactor.cachedTransform.localScale = new Vector3(2f, 2f, 2f);
        currentSec = 0f;
        animationType = ANIMATION_UPDATEFACTOR;

        RaceManager.instance.sound.PlayToolSound(SoundController.SoundType.AUDIO_SCOREDOUBLE);
    }

    /// <summary>
    /// 隐藏倍数
    /// </summary>
    /// <returns></returns>
    public void HideFactor()
    {
        spriteFactor.cachedGameObject.SetActive(false);
        factorBreak.SetActive(false);
        currentFactor = 0; //倍数更新为默认值
    }

    /// <summary>
    /// 隐藏分数
    /// </summary>
    /// <returns></returns>
    public override void Hide()
    {
        base.Hide();
        
        HideFactor();

        // The transform is reset only when an animation may have moved or scaled it.
        if (animationType != ANIMATION_NONE)
        {
            animationType = ANIMATION_NONE;

            cachedTransform.localScale = Vector3.one;
            cachedTransform.localPosition = moveFromPosition;
        }

        //通知外部动画结束后的分数
        if (null != finishedCallback)
        {
            finishedCallback(null, (float)driftScore);
            finishedCallback = null;
        }
    }


    /// <summary>
    /// 播放分数增加的动画
    /// </summary>
    /// <returns></returns>
    public void AddScore(UIEventListener.FloatDelegate finishedCallback, int reason, int score)
    {
        // Without a callback no animation runs: an idle number is hidden at once, and one
        // mid-animation is left to finish.
        if (null == finishedCallback)
        {
            if (animationType == ANIMATION_NONE)
            {
                Hide();
            }

            return;
        }

        // cachedTransform is set in Awake; before that nothing can be animated.
        if (null == cachedTransform)
        {
            return;
        }

        RaceManager.instance.sound.PlayToolSound(SoundController.SoundType.AUDIO_ADDTIME);

        // Clears any pop scale left over from a factor update.
        spriteFactor.cachedTransform.localScale = Vector3.one;
        // A nonzero reason with a visible factor shows the break effect, which Update hides again
        // between 0.5 and 0.7 seconds.
        if (reason != 0 && spriteFactor.cachedGameObject.activeSelf)
        {
            factorBreak.SetActive(true);
            RaceManager.instance.sound.PlayToolSound(SoundController.SoundType.AUDIO_SCOREDOUBLEBREAK);
        }
        currentSec = 0f;
        animationType = ANIMATION_ADDSCORE;
       
        driftScore = score;
        this.finishedCallback = finishedCallback;
        // moveToPosition starts at zero, so the first call fills it; it is refilled only while its
        // stored y stays below 1.
        if (moveToPosition.y < 1f)
        {
            //记录主数字
            Transform recordTrans = targetTransform.parent;
            // Assigning parent keeps the world position, so localPosition read under the number's
            // parent gives the target in the same space the lerp uses; the original parent is then
            // restored.
            targetTransform.parent = cachedTransform.parent;    //父节点设主数字的父节点

            moveToPosition = targetTransform.localPosition;     //记录目标位置

            targetTransform.parent = recordTrans;                //目标位置父节点设回主数字的父节点
        }
    }

    /// <summary>
    /// 异步隐藏
    /// </summary>
    public void AsyncHide()
    {
        // Cancelling first makes repeated calls restart the one-second delay instead of queueing
        // several Hide calls.
        CancelInvoke("Hide");
        Invoke("Hide", 1f);
    }
    #endregion
 }

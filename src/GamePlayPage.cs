/*
 * Runs the in-run HUD page. Open resets the page for a run and, when a game starts, also resets
 * the per-run goal, red-packet and collect-letter state. It computes the shown score from
 * GameRoundInfo.Score using the bonus percent that OnEnable stores in pointAddPercent. While the
 * page is enabled, handlers on GameRoundInfo's change events refresh the score, red-packet count,
 * collect count and distance milestones, and the score path also feeds the in-run goal manager.
 * Power-up icons come from a static effect event for the page's whole life and are removed when
 * their effect ends or when Close runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 游戏界面.
/// </summary>
public class GamePlayPage : MonoBehaviour
{
    //当前得分 
    public UILabel pointLabel;
    //总飞行距离
    public UILabel distanceLabel;

    [SerializeField]
    private UISprite mShineSprite;

    public GameObject itemProcessTemplete;
    public GameObject itemProcessRoot;
    private ItemProcessIcon magnet;
    private ItemProcessIcon MagicShoes;
    private ItemProcessIcon Shield;
    private ItemProcessIcon BeanMulti;
    private ItemProcessIcon SuperSpeed;
    private ItemProcessIcon Paragliding;

    /// <summary>
    /// Slot occupancy for icon positions: 0 means free and 1 means taken. InitItemProcess sizes it
    /// to ten slots.
    /// </summary>
    public int[] isEmptyItemPos;


    public SpeedUpTips speedUpTips;
    [SerializeField]
    private GamePlayPreWarMgr mGamePlayPreWar;

    [SerializeField]
    private GameObject mBossShowObj;
    [SerializeField]
    private TweenScale mBossShowTween;
    [SerializeField]
    private RedPacketUIMgr mRedPacket;
    [SerializeField]
    private DragonBoatUIMgr mDragonBoat;

    [SerializeField]
    private InGamePropMgr mInGamePropMgr;
    [SerializeField]
    private NewGamingTaskUIMgr mGamingTask;
    [SerializeField]
    private UISprite mWarningIcon;
    [SerializeField]
    private UILabel mBossName;

    [SerializeField]
    private UISprite mCollectPropIcon;
    [SerializeField]
    private UILabel mCollectPropLabel;
    [SerializeField]
    private GameObject mCollectContainer;

    //计算积分时，玩家等级、时装之类的增加百分比
    private float pointAddPercent = 0f;

    //显示复活免费
    [SerializeField]
    private UILabel mFreeReviveLabel;

    /// <summary>
    /// Static copy of the last bonus-adjusted score, rewritten by Open and UpdateUI, so other code
    /// can read it without the page instance.
    /// </summary>
    public static int currentScore;

    private bool IsNewGame;
    private bool IsNewGamePlaySkyEffect;
    /// <summary>
    /// Last 500 m milestone already announced. Open sets it back to 0 so each run announces 500
    /// again.
    /// </summary>
    private int mLastShownDistance;

    /// <summary>
    /// Looked up through UIMgr on every access rather than cached, so it follows whichever
    /// BaseInGameUI instance UIMgr currently returns.
    /// </summary>
    public static GamePlayPage Instance
    {
        get
        {
            return UIMgr.Get<BaseInGameUI>(UIPage.BaseInGameUI).mGamePlayPage;
        }
    }

    void Start()
    {
        InitItemProcess();
    }

    public void ShowFreeReviveLabel()
    {
        StartCoroutine(showFreeReviveLabel());
    }

    /// <summary>
    /// When the label is null the coroutine ends at once, without scaling the model. Otherwise the
    /// label stays visible for three seconds.
    /// </summary>
    IEnumerator showFreeReviveLabel()
    {
        if (null != mFreeReviveLabel)
        {
            PlayerController.Instance.mCharacterAnimModel.mChacheModelGo.ScaleModelTo();  
            mFreeReviveLabel.gameObject.SetActive(true);
            mFreeReviveLabel.text = string.Format("{0}:每局首次复活免费", ElfMgr.GetElfName());
            yield return new WaitForSeconds(3f);
            mFreeReviveLabel.gameObject.SetActive(false);
        }
    }

    void OnEnable()
    {
        // Without a GameControl instance this returns before pointAddPercent is computed and
        // before any handler is attached, so score and distance updates never reach this page.
        if (null == GameControl.Instance)
        {  
            return;
        }

        //计算积分提升
        pointAddPercent = Utils.GetScoreAddPercent();

        //注册变更事件
        GameRoundInfo.mRunDistance.OnChange += OnChangeDistance;
        GameRoundInfo.RedPocketItemCount.OnChange += OnChangeRedPocket;
        // OnChange has an int and a float overload. The compiler binds whichever one matches the
        // delegate type of Score.OnChange, and both only rebuild the score through UpdateUI.
        GameRoundInfo.Score.OnChange += OnChange;
        GameRoundInfo.CollectPropNum.OnChange += CollectPropNum;
    }
    void OnDisable()
    {
        GameRoundInfo.mRunDistance.OnChange -= OnChangeDistance;
        GameRoundInfo.RedPocketItemCount.OnChange -= OnChangeRedPocket;
        GameRoundInfo.Score.OnChange -= OnChange;
        GameRoundInfo.CollectPropNum.OnChange -= CollectPropNum;
        // Clearing the bonus here means a later enable recomputes it from Utils instead of keeping
        // a stale value.
        pointAddPercent = 0f;
    }
    void CollectPropNum(int newValue)
    {
        if (mCollectPropLabel != null)
        {
            mCollectPropLabel.text = newValue.ToString();
        }
        if (mCollectPropIcon != null)
        {
            // The icon is chosen by the current count, so it can change as more props are
            // collected.
            mCollectPropIcon.spriteName = ChampionshipMgr.Instance.GetChampionshipIconSpriteName(newValue);
        }
    }
    protected void OnChange(int newValue)
    {
        UpdateUI();
    }
    protected void OnChange(float newValue)
    {
        UpdateUI();
    }

    /// <summary>
    /// 分数变化
    /// </summary>
    /// <param name="newScore"></param>
    public void OnChangeScore(float newScore)
    {
    }

    /// <summary>
    /// 红包数量变化
    /// </summary>
    /// <param name="newScore"></param>
    public void OnChangeRedPocket(int newScore)
    {
        if (null != mRedPacket)
        {
            mRedPacket.UpdateScore(newScore);
        }
    }

    /// <summary>
    /// 龙舟道具数量变化
    /// </summary>
    /// <param name="newScore"></param>
    public void OnChangeDragonBoat(int newScore)
    {
        if (null != mDragonBoat)
        {
            mDragonBoat.UpdateScore(newScore);
        }        
    }

    public void OnBossShow()
    {
    }

    public void CloseBossShow()
    {
        NGUITools.SetActive(mBossShowObj.gameObject, false);
    }

    private void InitItemProcess()
    { 
        // Ten slots, all 0 (free) at creation.
        isEmptyItemPos = new int[10];
        // Subscribed once from Start and removed in OnDestroy, so each new icon comes from this
        // static event for the life of the page.
        PropItemEffectManager.m_kActOnAddItemEffect += OnAddItemEffect; 
    }

    void OnDestroy()
    {
        PropItemEffectManager.m_kActOnAddItemEffect -= OnAddItemEffect;
    }

    private void OnAddItemEffect(BasePropItemEffect kBasePropItem)
    {
        //创建道具显示icon  
        if (kBasePropItem.m_kPropConfig != null)
        {
            AddProcessIcon(kBasePropItem);
        }
    }

    /// <summary>
    /// Linear scan that claims the first free slot. Example: with slots 0 and 1 taken it marks slot
    /// 2 and returns 2. With all ten taken it returns 0 without marking anything.
    /// </summary>
    public int GetItemPos()
    {
        for (int index = 0; index < isEmptyItemPos.Length; index ++)
        {
            if (isEmptyItemPos[index] == 0)
            {
                isEmptyItemPos[index] = 1;
                return index;
            }
        } 
        return 0;
    }

    public void ReturnItemPos(int index)
    {
        // Negative indexes are ignored. Any other index frees that slot for the next GetItemPos.
        if (index < 0)
        {
            return;
        }

        isEmptyItemPos[index] = 0;
    }

    /// <summary>
    /// 显示游戏内界面
    /// </summary>
    public void Open(bool usePreWarItem, bool bStartGame)
    {
        // When the page was inactive, activating it runs OnEnable first, so pointAddPercent is set
        // before the score is computed further down.
        NGUITools.SetActive(gameObject, true);

        //默认闪条为透明   
        mShineSprite.alpha = 0.0f;

        //默认距离不显示
        distanceLabel.gameObject.SetActive(false);
        mLastShownDistance = 0;

        // While the level guide is triggered, the red-packet and dragon-boat panels are hidden,
        // the in-game prop bar is not shown and the pre-war panel stays closed.
        IsNewGame = NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Level);
        if (bStartGame)
        {
            mRedPacket.gameObject.SetActive(!IsNewGame);
            mRedPacket.OnStartGame();
            mDragonBoat.gameObject.SetActive(!IsNewGame);
            mDragonBoat.OnStartGame();
            //局内目标
            GamingTaskData.InitGamingTaskData();
            // Both goal dialogs are hidden first; OnStartGame then shows only the current goal
            // unless the guide is active.
            mGamingTask.SetActive(false);
            mGamingTask.OnStartGame();
            //收集字母：每局从头计算路程
            CollectLetterSaveData.m_bCanGenerateLetterOnStartGame = true;
            CollectLetterSaveData.m_dEnoughDistance = false;
            CollectLetterSaveData.AddiveRunDistance = 0;
        }
        
        CloseBossShow();

        if (!IsNewGame)
        {
            //显示游戏内道具栏
            mInGamePropMgr.OnShow();
        }        

        //显示游戏内预购道具栏
        if (usePreWarItem)
        {
            // When the super-fly pre-war case triggers, the panel is closed even if usePreWarItem
            // asked for it.
            if (ElfMgr.IsTriggerSuperFlyPreWar())
            {
                mGamePlayPreWar.Close();
            }
            else
            {
                if (PreWarPropManager.StartGameWithSeeingPrewar ||     //看视频进入
                    IsNewGame  //新手引导不显示
                    )
                {
                    //不显示
                }
                else
                {
                    //显示
                    mGamePlayPreWar.Open();
                }                
            }
        }        

        InitSkill();

        VarInt initScore = new VarInt((int)GameRoundInfo.Score.Value);//显示gameinfo时游戏已经赋值初始分数  

        // The same bonus-adjusted value feeds both the label and the static currentScore; UpdateUI
        // repeats this on every score change.
        pointLabel.text = Utils.GetFinalValue(initScore, pointAddPercent).ToString();
        currentScore = Utils.GetFinalValue(initScore, pointAddPercent);

        if (ChampionshipMgr.Instance.IsOpenChampionship(ChampionshipType.CollectProp))
        {
            int collectNum = GameRoundInfo.CollectPropNum.Value;
            mCollectContainer.SetActive(true);
            mCollectPropLabel.gameObject.SetActive(true);            
            mCollectPropLabel.text = collectNum.ToString();
            if (mCollectPropIcon != null)
            {                
                int collectId = ChampionshipMgr.Instance.m_collectItemId;
                ConfigProp collectDate = ConfigProp.GetByKey(collectId);
                // A missing config row only skips the icon update. The label and container still
                // show the count.
                if (collectDate != null)
                {                    
                    mCollectPropIcon.spriteName = ChampionshipMgr.Instance.GetChampionshipIconSpriteName(collectNum);
                }  
            }
        }
        else
        {
            mCollectContainer.SetActive(false);
        }
    }

    /// <summary>
    /// The label shows the bonus-adjusted score, but the goal manager gets the raw GameRoundInfo
    /// score, so goal targets are compared without the bonus.
    /// </summary>
    public void UpdateUI()
    {
        if (null == GameControl.Instance)
        {
            return;
        }

        VarInt score = new VarInt((int)GameRoundInfo.Score.Value);
        pointLabel.text = Utils.GetFinalValue(score, pointAddPercent).ToString();
        currentScore = Utils.GetFinalValue(score, pointAddPercent);
        mGamingTask.UpdateScore(GameRoundInfo.Score.Value);
    }

    private void OnChangeDistance(float newValue)
    {
        // Example: 1000.7 truncates to 1000, a multiple of 500 different from the last shown, so
        // "1000米" appears once. Later calls still at 1000 are skipped. If the distance jumps from
        // 499 to 501 between calls, no label is shown for 500.
        int distanceValue = (int)newValue;

        if (distanceValue > 0 && distanceValue % 500 == 0 && distanceValue != mLastShownDistance)
        {
            mLastShownDistance = distanceValue;
            ShowDistanceLabel(distanceValue);
        }
        

        // This runs on every change past 81; GamePlayPreWarMgr.Close does nothing unless its panel
        // was opened.
        if (distanceValue >= 81)
        {            
            mGamePlayPreWar.Close();
        }
        if (IsNewGame && !IsNewGamePlaySkyEffect )
        {
            // Only the flag is set here, so this happens once per page instance. Open does not
            // clear IsNewGamePlaySkyEffect.
            if (distanceValue >= 250)
            {
                //显示大招
                IsNewGamePlaySkyEffect = true;
            }

        }
    }

    /// <summary>
    /// 显示距离
    /// </summary>
    /// <param name="dis"></param>
    public void ShowDistanceLabel(int dis)
    {
        distanceLabel.gameObject.SetActive(true);
        TweenTransform tween = distanceLabel.GetComponent<TweenTransform>();
        //显示距离
        tween.ResetToBeginning();
        tween.Play();
        distanceLabel.text = dis + "米";
        // Each milestone starts its own hide coroutine.
        HideDistanceLabel();
    }

    /// <summary>
    /// 隐藏距离
    /// </summary>
    public void HideDistanceLabel()
    {
        StartCoroutine(delayHide());
    }

    IEnumerator delayHide()
    {
        // The label hides two seconds after each milestone. An older coroutine can hide a newer
        // label early when milestones come less than two seconds apart.
        yield return new WaitForSeconds(2.0f);
        distanceLabel.gameObject.SetActive(false);
    }


    /// <summary>
    /// 开始闪屏
    /// </summary>
    public void StartShineScreen()
    {
        // Open sets the sprite's alpha to 0, and this replays the alpha tween forward from its
        // first frame; without the tween component nothing happens.
        TweenAlpha itween = mShineSprite.GetComponent<TweenAlpha>();
        if (itween != null)
        {
            itween.ResetToBeginning();
            itween.PlayForward();
        }
    }

    public void ShowSpeedUpTips()
    {
        // Tips are only replayed when their object is already active.
        if (speedUpTips.gameObject.activeSelf)
        {
            speedUpTips.ShowTips();
        }
    }

    /// <summary>
    /// 关闭局内页面
    /// </summary>
    public void Close()
    {
        // Icons are destroyed before the page is deactivated, so the next run starts with an empty
        // icon list.
        ClearProcessIcons();

        if (mGamePlayPreWar != null)
        {
            mGamePlayPreWar.Close();
        }        
        NGUITools.SetActive(gameObject, false);
    }

    [SerializeField]
    private UISkillItem _UISkillItem;
    /// <summary>
    /// Hides the skill item on every Open, so each run starts without it visible.
    /// </summary>
    private void InitSkill()
    {
        if(_UISkillItem != null)
        {
            _UISkillItem.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Icons currently on screen, one per active effect. They are removed either by the effect's
    /// end callback or by ClearProcessIcons.
    /// </summary>
    private List<ItemProcessIcon> _processIconList = new List<ItemProcessIcon>();
    private void ClearProcessIcons()
    {
        if (_processIconList != null && _processIconList.Count > 0)
        {
            // Walks backwards because RemoveProcessIcon removes each item from this same list.
            for (int i = _processIconList.Count - 1; i >= 0; i --)
            {
                ItemProcessIcon item = _processIconList[i];
                RemoveProcessIcon(item);
            } 
        } 
    }

    private void AddProcessIcon(BasePropItemEffect kBasePropItem)
    {
        ItemProcessIcon newItem = NewItemProcess();
        if (newItem != null && kBasePropItem != null)
        {
            newItem.Init(kBasePropItem);
            // The callback removes and destroys this icon when the effect ends. Plain assignment
            // replaces any earlier callback on the same effect.
            kBasePropItem.m_kOnEffectEnd = () =>
            {
                newItem.Hide();
                _processIconList.Remove(newItem);
                Destroy(newItem.gameObject);
            };
            _processIconList.Add (newItem);
        }
    }

    private void RemoveProcessIcon(ItemProcessIcon item)
    {
        if (item != null)
        {
            item.Hide();
            _processIconList.Remove(item);
            Destroy(item.gameObject);
        }
    }

    private ItemProcessIcon NewItemProcess()
    {
        ItemProcessIcon item = null;
        // The clone is placed under itemProcessRoot with unit scale and zero local position. It
        // returns null if the clone has no ItemProcessIcon.
        GameObject go = Instantiate(itemProcessTemplete) as GameObject;
        if (go != null)
        {
            go.transform.parent = itemProcessRoot.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.SetActive(true);
            item = go.GetComponent<ItemProcessIcon>();
        }
        return item;
    }
}

/*
 * Runs a weighted prize wheel. Each spin picks a prize type by its weight, animates the wheel into
 * that type's segment, and pays out when the animation ends or when the page closes mid-spin. Turn
 * tries the spin kinds in a fixed order: an extra spin won from the wheel, then a free spin once
 * its 600-second cooldown has passed (up to 10 a day), then a paid spin whose cost in item 11001
 * rises with today's count. The daily counters live in GDM.GameData, and CheckLocalData clears
 * them when the day changes. Ten spins in a day unlock a one-time package.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TurnTableUIMgr : BaseUI
{
    /// <summary>
    /// Seconds the spin animation lasts; RealTurn passes it to RotateTurnTable as the duration.
    /// </summary>
    private const float TURN_TIME = 3.8f;
    [SerializeField]
    private Transform mShopTopBarParent;
    [SerializeField]
    private Transform mTableContainer;
    [SerializeField]
    private UILabel mFreeTips;
    [SerializeField]
    private GameObject mTurnPriceContainer;
    [SerializeField]
    private UILabel mTurnPrice;
    [SerializeField]
    private UILabel mNeedTime2FreeTips;

    [SerializeField]
    private UILabel mPackageTips;
    [SerializeField]
    private GameObject mUnOpenPackage;
    [SerializeField]
    private GameObject mOpenedPackage;
    [SerializeField]
    private TweenScale mTweenScale;

    private ShopTopUI mShopTop;
    /// <summary>
    /// Relative weight per prize type. A type's chance per spin is its weight divided by the sum,
    /// e.g. LITTLE_BEAN wins 350 of 1104 with the shipped values.
    /// </summary>
    private Dictionary<TURN_ITEM_TYPE, int> m_dicWeightInfo;
    /// <summary>
    /// Per type, the lowest (x) and highest (y) wheel angle of its segment, in degrees; the wheel
    /// stops at a random angle inside this range.
    /// </summary>
    private Dictionary<TURN_ITEM_TYPE, Vector2> m_dicAngleRange;

    /// <summary>
    /// True from RealTurn until payout. While set, Turn refuses a second spin, and Close pays the
    /// interrupted spin.
    /// </summary>
    private bool m_bTurning = false;
    /// <summary>
    /// Prize of the spin in progress, kept so Close can still pay it after the animation coroutine
    /// is stopped.
    /// </summary>
    private TURN_ITEM_TYPE m_eTurningItemType;
    /// <summary>
    /// Set when the wheel lands on ONE_MORE_TIME. The next Turn then spins without cost and without
    /// touching any counter.
    /// </summary>
    private bool m_bHasTurnAgainChance = false;
    /// <summary>
    /// Set by Update once the free-spin cooldown has run out; Turn clears it when the free spin is
    /// used.
    /// </summary>
    private bool m_bHasFreeTurnChance = false;
    /// <summary>
    /// Copy of "free spins today &gt;= 10", refreshed by UpdateButtonState; while true, Update
    /// stops the free-spin countdown.
    /// </summary>
    private bool m_bFreeTurnCountOverTime = false;

    private string ShopTopTabPrefabPath = "Prefabs/UI/Shop/ShopTopTab";

    /// <summary>
    /// Ten semicolon-separated integer weights, in the order InitConfig assigns them to prize
    /// types.
    /// </summary>
    public static string Weight_List = "2;2;4;100;350;140;100;190;46;170";

    private void InitConfig()
    {
        m_dicWeightInfo     = new Dictionary<TURN_ITEM_TYPE, int>();
        m_dicAngleRange     = new Dictionary<TURN_ITEM_TYPE, Vector2>();

        // A list of any other length falls back to the same built-in weights, while a non-numeric
        // entry makes int.Parse throw.
        string[] listWeight = Weight_List.Split(';');

        if (listWeight.Length == 10)
        {
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.Elf, int.Parse(listWeight[0]));
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.SKIN, int.Parse(listWeight[1]));
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.PET, int.Parse(listWeight[2]));
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.PROP, int.Parse(listWeight[3]));
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.LITTLE_BEAN, int.Parse(listWeight[4]));
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.LARGE_BEAN, int.Parse(listWeight[5]));
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.LITTLE_DIAMOND, int.Parse(listWeight[6]));
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.MIDDLE_DIAMOND, int.Parse(listWeight[7]));
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.LARGE_DIAMOND, int.Parse(listWeight[8]));
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.ONE_MORE_TIME, int.Parse(listWeight[9]));
        }
        else
        {
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.Elf, 2);
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.SKIN, 2);
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.PET, 4);
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.PROP, 100);
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.LITTLE_BEAN, 350);
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.LARGE_BEAN, 140);
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.LITTLE_DIAMOND, 100);
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.MIDDLE_DIAMOND, 190);
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.LARGE_DIAMOND, 46);
            m_dicWeightInfo.Add(TURN_ITEM_TYPE.ONE_MORE_TIME, 170);
        }

        // SKIN's range runs past 360 (345 to 380). A z rotation of 380 looks the same as 20, so
        // this segment wraps across zero.
        m_dicAngleRange.Add(TURN_ITEM_TYPE.Elf, new Vector2(307f, 344f));
        m_dicAngleRange.Add(TURN_ITEM_TYPE.SKIN, new Vector2(345f, 380f));
        m_dicAngleRange.Add(TURN_ITEM_TYPE.PET, new Vector2(237f, 273f));
        m_dicAngleRange.Add(TURN_ITEM_TYPE.PROP, new Vector2(21f, 56f));
        m_dicAngleRange.Add(TURN_ITEM_TYPE.LITTLE_BEAN, new Vector2(90f, 127f));
        m_dicAngleRange.Add(TURN_ITEM_TYPE.LARGE_BEAN, new Vector2(57f, 89f));
        m_dicAngleRange.Add(TURN_ITEM_TYPE.LITTLE_DIAMOND, new Vector2(201f, 236f));
        m_dicAngleRange.Add(TURN_ITEM_TYPE.MIDDLE_DIAMOND, new Vector2(162f, 200f));
        m_dicAngleRange.Add(TURN_ITEM_TYPE.LARGE_DIAMOND, new Vector2(128f, 161f));
        m_dicAngleRange.Add(TURN_ITEM_TYPE.ONE_MORE_TIME, new Vector2(274f, 306f));
    }

    /// <summary>
    /// Builds the weight and angle tables before any spin can happen. It also adds the shared top
    /// bar, whose return action closes this page, and rolls over the daily counters if the day has
    /// changed.
    /// </summary>
    private void Awake()
    {
        InitConfig();
        mShopTop = NGUITools.AddChild(mShopTopBarParent.gameObject, Resources.Load(ShopTopTabPrefabPath, typeof(GameObject)) as GameObject).GetComponent<ShopTopUI>();
        mShopTop.mParentUI = this;
        mShopTop.transform.localPosition = ShopTopUI.LocalPos;
        (mShopTop.GetComponent<ShopTopUI>()).InitReturnEvent(Close);

        CheckLocalData();
    }

    public override void UpdateUI()
    {

    }

    public override void Open()
    {
        base.Open();
        // Every opening starts the wheel at zero rotation, and RealTurn reads the current rotation
        // as its start angle.
        mTableContainer.transform.localRotation = Quaternion.identity;
        UpdateButtonState();
    }

    /// <summary>
    /// Resets the daily spin data when no spin is recorded, or when the recorded spin fell on a
    /// different calendar day than the server's current time. Both times are cut to their date
    /// before comparing, so 23:59 and 00:01 of the next day count as different days. Setting
    /// m_dLastTurnTimeStamp to 0 also makes Update's countdown negative at once, so a free spin is
    /// offered again.
    /// </summary>
    public static void CheckLocalData()
    {   
        if (GDM.GameData.m_dLastTurnTimeStamp == 0)
        {
            GDM.GameData.m_dTodayTurnTime = 0;
            GDM.GameData.m_dFreeTurnCount = 0;
            GDM.GameData.m_bHasGetTurnPrize = false;
            GDM.SaveGameData();
        }else
        {
            long dLastTime = GDM.GameData.m_dLastTurnTimeStamp;
            DateTime tTurnTime = Utils.GetTime(dLastTime.ToString());
            tTurnTime = DateTime.Parse(tTurnTime.ToShortDateString());

            uint dCurrentTime = ServerTime.Instance.CurrentTimeStamp;

            DateTime tCurrentTime = Utils.GetTime(dCurrentTime.ToString());
            tCurrentTime = DateTime.Parse(tCurrentTime.ToShortDateString());
            if (Utils.ConvertDateTimeInt(tTurnTime) != Utils.ConvertDateTimeInt(tCurrentTime))
            {
                GDM.GameData.m_dLastTurnTimeStamp = 0;
                GDM.GameData.m_dTodayTurnTime = 0;
                GDM.GameData.m_dFreeTurnCount = 0;
                GDM.GameData.m_bHasGetTurnPrize = false;
                GDM.SaveGameData();
            }
        }
    }

    void UpdateButtonState()
    {
        // The label follows the same order Turn uses: extra spin first, then free spin, else the
        // paid price for today's spin count.
        if (m_bHasTurnAgainChance)
        {
            mFreeTips.text = "再来一次";
            NGUITools.SetActive(mTurnPriceContainer.gameObject, false);
        }else if (m_bHasFreeTurnChance)
        {
            mFreeTips.text = "免费抽";
            NGUITools.SetActive(mTurnPriceContainer.gameObject, false);
        }else
        {
            mFreeTips.text = string.Empty;
            NGUITools.SetActive(mTurnPriceContainer.gameObject, true);
            mTurnPrice.text = GetPriceByTurnCount(GDM.GameData.m_dTodayTurnTime).ToString();
        }

        // Ten free spins is the daily cap. Once reached, Update stops counting down and the tip
        // keeps the used-up message.
        m_bFreeTurnCountOverTime = GDM.GameData.m_dFreeTurnCount >= 10;

        if (m_bFreeTurnCountOverTime)
        {
            mNeedTime2FreeTips.text = "今日免费次数已用完!";
        }

        UpdateTurnPackageInfo();
    }

    void UpdateTurnPackageInfo()
    {
        // The count covers paid and free spins, since both increment m_dTodayTurnTime; extra spins
        // from ONE_MORE_TIME are not counted.
        mPackageTips.text = "每日抽10次可以拿大奖哦!(" + GDM.GameData.m_dTodayTurnTime + "/10)";

        NGUITools.SetActive(mOpenedPackage, GDM.GameData.m_bHasGetTurnPrize);
        NGUITools.SetActive(mUnOpenPackage, !GDM.GameData.m_bHasGetTurnPrize);

        // The package pulses only while it can be claimed: 10 or more spins today and not yet
        // claimed.
        if (GDM.GameData.m_dTodayTurnTime >= 10 && !GDM.GameData.m_bHasGetTurnPrize)
        {
            mTweenScale.PlayForward();
        }else
        {
            mTweenScale.enabled = false;
        }
    }

    /// <summary>
    /// 策划填的礼品以及MaxValue
    /// </summary>
    private Vector2[] m_vctPackagePrize = new Vector2[]{
        new Vector2(11001,10000),
        new Vector2(12001,20),
        new Vector2(39001,3),
        new Vector2(41001,2),
    
        new Vector2(34001,2),
        new Vector2(34002,3),
        new Vector2(34003,3),
        new Vector2(41002,1),
        new Vector2(41004,2),
        new Vector2(30004,3),
    
    };

    public void OnClickTurnPackage()
    {
        if (GDM.GameData.m_dTodayTurnTime >= 10 && !GDM.GameData.m_bHasGetTurnPrize)
        {
            // Each prize entry holds x = item id and y = count. The ten entries are shuffled and
            // the first five are given; their ids are distinct, so Dictionary.Add never meets a
            // duplicate key.
            Vector2[] vctPrizeArray = Utils.RandomSort(m_vctPackagePrize);

            Dictionary<int, int> dicItems = new Dictionary<int, int>();
            for (int i = 0;i < 5;i++)
            {
                dicItems.Add(Mathf.FloorToInt(vctPrizeArray[i].x),Mathf.FloorToInt(vctPrizeArray[i].y));
            }

            UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(dicItems,FlowReason.TurnTable,false);
            // The claimed flag is saved right away, so the package stays claimed until
            // CheckLocalData clears it on a new day.
            GDM.GameData.m_bHasGetTurnPrize = true;
            GDM.SaveGameData();
            UpdateTurnPackageInfo();
        }
    }

    private void Update()
    {
        // The next free spin is due 600 seconds after m_dLastTurnTimeStamp, and only free spins
        // set that stamp. Example: last free spin at 1000 and server time 1300 leaves 300 seconds;
        // at 1601 the offset is -1 and the free spin unlocks. This runs every frame until a free
        // spin is pending or the daily cap is reached.
        if (!m_bHasFreeTurnChance && !m_bFreeTurnCountOverTime)
        {
            int dOffsetTime = (int)GDM.GameData.m_dLastTurnTimeStamp + 600 - (int)ServerTime.Instance.CurrentTimeStamp;
            
            if (dOffsetTime < 0)
            {
                mNeedTime2FreeTips.text = "当前抽奖免费哦!";
                m_bHasFreeTurnChance = true;
                UpdateButtonState();
            }else
            {
                string strOffsetTimeStr = Utils.SecondToTimeStr(dOffsetTime, true, false);
                mNeedTime2FreeTips.text = strOffsetTimeStr + "后可免费抽奖";
            }
        }
    }

    /// <summary>
    /// Cost in item 11001 of the next paid spin, by spins already taken today: 0 gives 500, 1 gives
    /// 1000, and each further spin adds 1000 up to 5000 at 5 and beyond.
    /// </summary>
    private int GetPriceByTurnCount(uint count)
    {
        switch (count)
        {
            case 0:
                return 500;
            case 1:
                return 1000;
            case 2:
                return 2000;
            case 3:
                return 3000;
            case 4:
                return 4000;
            case 5:
                return 5000;
            default:
                return 5000;
        }
    }

    /// <summary>
    /// Stops a wheel that is still spinning. That spin is paid out at once and m_bTurning is
    /// cleared.
    /// </summary>
    public override void Close()
    {
        //停止运行中的协程
        StopAllCoroutines();
        // StopAllCoroutines above cancels RotateTurnTable before it can pay. Without this branch,
        // a spin already paid for would give nothing.
        if (m_bTurning)
        {
            m_bTurning = false;
            AddPrizeByItemType(m_eTurningItemType);
            UpdateButtonState();
        }
        base.Close();
    }

    /// <summary>
    /// Starts one spin, deciding the prize before the animation and storing it for Close. The
    /// target is a random angle in the chosen segment plus four full turns; a LITTLE_BEAN pick of
    /// 100 gives 1540, which comes to rest at 100.
    /// </summary>
    private void RealTurn()
    {
        TURN_ITEM_TYPE selectedItemType = GetRandomItemType();
        Vector2 angleRange = m_dicAngleRange[selectedItemType];

        float dStartAngle = mTableContainer.transform.localRotation.eulerAngles.z;
        float dTargetAnlge = UnityEngine.Random.Range(angleRange[0], angleRange[1]) + 360 * 4;

        m_bTurning = true;
        m_eTurningItemType = selectedItemType;
        StartCoroutine(RotateTurnTable(dStartAngle, dTargetAnlge, TURN_TIME,selectedItemType));
    }

    private IEnumerator RotateTurnTable(float dStartAngle, float dTargetAnlge, float dLastTime,TURN_ITEM_TYPE itemType)
    {
        float dStartTime = Time.time;

        // Progress is elapsed / duration, fed to the sine easing, and the wheel updates once per
        // frame.
        while (Time.time - dStartTime <= dLastTime)
        {
            float dCurrentAngle = Utils.GetSinLerpNegOne2One(dStartAngle, dTargetAnlge, (Time.time - dStartTime) / dLastTime);
            mTableContainer.transform.localRotation = Quaternion.Euler(0, 0, dCurrentAngle);
            yield return 0;
        }

        // Clearing the flag lets Turn start the next spin, and keeps a later Close from paying
        // this spin again.
        m_bTurning = false;

        AddPrizeByItemType(itemType);

        UpdateButtonState();
    }

    /// <summary>
    /// Draws a seed in [0, sum) and walks the entries, subtracting each weight until the seed falls
    /// below one, so each type wins with probability weight / sum. If every weight is 0,
    /// Random.Range(0, 0) returns 0, no entry matches, and LITTLE_BEAN is returned.
    /// </summary>
    private TURN_ITEM_TYPE GetRandomItemType()
    {
        int dSum = 0;
        foreach(var pair in m_dicWeightInfo)
        {
            dSum += pair.Value;
        }

        int seed = UnityEngine.Random.Range(0, dSum);

        foreach(var pair in m_dicWeightInfo)
        {
            int dTemp = pair.Value;
            if (seed >= dTemp)
            {
                seed -= dTemp;
                continue;
            }else
            {
                return pair.Key;
            }
        }

        return TURN_ITEM_TYPE.LITTLE_BEAN;
    }

    /// <summary>
    /// Pays one spin through GainItemDialog. Integer Random.Range excludes its maximum, so the
    /// amounts are: LARGE_BEAN 800–6999 and LITTLE_BEAN 100–799 of item 11001; LITTLE_DIAMOND 1–4,
    /// MIDDLE_DIAMOND 5–9 and LARGE_DIAMOND 10–29 of item 12001; PROP 1–4 of one random prop.
    /// ONE_MORE_TIME gives no item and only sets the extra-spin flag.
    /// </summary>
    private void AddPrizeByItemType(TURN_ITEM_TYPE itemType)
    {
        switch (itemType)
        {
            case TURN_ITEM_TYPE.Elf:
                // When no locked elf remains (id <= 0), 200 of item 12001 is given instead; the
                // SKIN case below does the same.
                int elfId = ElfMgr.GetRandomLockElfId();
                if (elfId > 0)
                {
                    int itemId = ElfMgr.GetItemIdByElfId(elfId);
                    UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(itemId, 1, FlowReason.TurnTable);
                }
                else
                {
                    UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(12001, 200, FlowReason.TurnTable);
                }
                break;
            case TURN_ITEM_TYPE.LARGE_BEAN:
                UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(11001, UnityEngine.Random.Range(800, 7000), FlowReason.TurnTable);
                break;
            case TURN_ITEM_TYPE.LARGE_DIAMOND:
                UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(12001, UnityEngine.Random.Range(10, 30), FlowReason.TurnTable);
                break;
            case TURN_ITEM_TYPE.LITTLE_BEAN:
                UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(11001, UnityEngine.Random.Range(100, 800), FlowReason.TurnTable);
                break;
            case TURN_ITEM_TYPE.LITTLE_DIAMOND:
                UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(12001, UnityEngine.Random.Range(1, 5), FlowReason.TurnTable);
                break;
            case TURN_ITEM_TYPE.MIDDLE_DIAMOND:
                UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(12001, UnityEngine.Random.Range(5, 10), FlowReason.TurnTable);
                break;
            case TURN_ITEM_TYPE.ONE_MORE_TIME:
                m_bHasTurnAgainChance = true;
                break;
            case TURN_ITEM_TYPE.PET:
                break;
            case TURN_ITEM_TYPE.PROP:
                UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(GetRandomPropId(), UnityEngine.Random.Range(1, 5), FlowReason.TurnTable);
                break;
            case TURN_ITEM_TYPE.SKIN:
                int skinId = GetRandomSkinId();
                if (skinId > 0)
                {
                    int skinItemId = ElfMgr.GetItemIdBySkinId(skinId);
                    UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(skinItemId, 1, FlowReason.TurnTable);
                }
                else
                {
                    UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(12001, 200, FlowReason.TurnTable);
                }
                break;

        }
    }

    /// <summary>
    /// 从未解锁的皮肤中随机取Id 如果没有皮肤 返回-1
    /// </summary>
    /// <returns></returns>
    private int GetRandomSkinId()
    {
        // A skin qualifies only if it is absent from GameData.UnLockedSkinId, not unlocked
        // according to ElfMgr, and has a non-zero IntroductionOrNot.
        List<int> lockedSkinIdList = new List<int>();

        for (int i = 0, max = ConfigElfSkin.datas.Length; i < max; ++i)
        {
            if (!GDM.GameData.UnLockedSkinId.Contains(ConfigElfSkin.datas[i].SkinID) && !ElfMgr.IsUnLockSkin(ConfigElfSkin.datas[i].ElfID,ConfigElfSkin.datas[i].SkinID) && ConfigElfSkin.datas[i].IntroductionOrNot != 0)
            {
                lockedSkinIdList.Add(ConfigElfSkin.datas[i].SkinID);
            }
        }

        return lockedSkinIdList.Count > 0 ? lockedSkinIdList[UnityEngine.Random.Range(0, lockedSkinIdList.Count)] : -1;
    }

    /// <summary>
    /// 随机获取一个可以赠送的道具
    /// </summary>
    /// <returns></returns>
    private int GetRandomPropId()
    {
        // Candidates are all configured items whose ItemType is GAME_PROP or IN_GAME_PROP, and one
        // is picked uniformly.
        List<int> itemIdList = new List<int>();
        for (int i = 0,max = ConfigItem.datas.Length; i < max; ++i)
        {
            if (ConfigItem.datas[i].ItemType == (int)PLAYER_ITEM_TYPE.GAME_PROP || ConfigItem.datas[i].ItemType == (int)PLAYER_ITEM_TYPE.IN_GAME_PROP)
            {
                itemIdList.Add(ConfigItem.datas[i].ItemId);
            }
        }

        return itemIdList[UnityEngine.Random.Range(0, itemIdList.Count)];
    }

    public void Turn()
    {
        // Presses are ignored while a spin animates. A free spin stamps the server time,
        // restarting the 600-second cooldown, and counts toward both today's total and the free
        // total; these are saved before the wheel starts.
        if (!m_bTurning)
        {
            if (m_bHasTurnAgainChance)
            {
                //抽一次
                m_bHasTurnAgainChance = false;
                RealTurn();
            }else if(m_bHasFreeTurnChance)
            {
                //免费抽
                m_bHasFreeTurnChance = false;
                GDM.GameData.m_dLastTurnTimeStamp = ServerTime.Instance.CurrentTimeStamp;
                GDM.GameData.m_dTodayTurnTime++;
                GDM.GameData.m_dFreeTurnCount++;
                GDM.SaveGameData();
                RealTurn();
            }else
            {
                //收费抽
                int dTurnPrice = GetPriceByTurnCount(GDM.GameData.m_dTodayTurnTime);

                PlayerItemManager.MinusItem(11001, dTurnPrice, true, false, FlowReason.TurnTable, (obj) =>
                {
                    if (obj)
                    {
                        GDM.GameData.m_dTodayTurnTime++;
                        GDM.SaveGameData();
                        RealTurn();
                    }
                }, COMMERCIAL_BUY_SCENE.Turn_Not_Enough);
            }
        }
    }
}

/*
 * The game's start, standing in for the first scene: it makes the objects that scene held (the UI
 * root with UIMgr, the SDK controller and the preload steps, after the tables the managers of the
 * main scene, and once the server config is in its world and ads), then runs the preload steps in
 * the order their data needs: the SDK and the save data first, the config tables through CDNMgr
 * next, then the steps that read them; the sign-in comes
 * before the steps that ask the game server. When all are done (and a newer version served has
 * been answered) the main page opens. Each step's end is logged with the overall progress, and the
 * loading time goes to the data log. The back key goes to the front window; a pause is reported to
 * the data log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PreLoadMgr : MonoBehaviour
{
    /// <summary>
    /// The steps that only need local data, in order; CDNMgr fills the tables for those after it.
    /// </summary>
    private static readonly Type[] LOCAL_STEPS =
    {
        typeof(SkyNetSDKController), typeof(ResourceLoader), typeof(CDNMgr),
        typeof(CharacterPreLoader), typeof(AudioManager), typeof(HomeAnimationClipPreload), typeof(RoadPreLoader),
    };

    /// <summary>
    /// The steps that ask the game server, run once the player has logged in.
    /// </summary>
    private static readonly Type[] SERVER_STEPS =
    {
        typeof(ServerConfigMgr), typeof(RechargeRebateMgr), typeof(UserCenterManager), typeof(UserInfoManager),
    };

    private readonly Dictionary<Type, PreLoadBase> m_steps = new Dictionary<Type, PreLoadBase>();
    private int m_doneSteps = 0;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        GameObject uiRoot = new GameObject("UIRoot");
        uiRoot.AddComponent<UIRoot>();
        GameObject uiMgr = new GameObject("UIMgr");
        uiMgr.transform.parent = uiRoot.transform;
        uiMgr.AddComponent<UIMgr>();

        foreach (Type type in LOCAL_STEPS)
        {
            AddStep(type);
        }
        foreach (Type type in SERVER_STEPS)
        {
            AddStep(type);
        }
    }

    private void AddStep(Type type)
    {
        GameObject go = new GameObject(type.Name);
        DontDestroyOnLoad(go);
        m_steps[type] = (PreLoadBase)go.AddComponent(type);
    }

    IEnumerator Start()
    {
        HSDKManager.Init();
        SkyNetSDKController.Instance.Init();
        SaveAble.Load(typeof(GameData));

        foreach (Type type in LOCAL_STEPS)
        {
            yield return StartCoroutine(RunStep(m_steps[type]));
        }

        // The managers of the main scene read the tables, so they come once the tables are in.
        new GameObject("NotificationMgr").AddComponent<NotificationMgr>();
        new GameObject("SecondPayManager").AddComponent<SecondPayManager>();

        UIMgr.PreLoadPage(UIPage.GuidePage);
        UIMgr.Get<LoginDialog>(UIPage.Login).Open();
        while (!UserInfoManager.s_Instance.IsLogin)
        {
            yield return null;
        }

        foreach (Type type in SERVER_STEPS)
        {
            yield return StartCoroutine(RunStep(m_steps[type]));
        }
        yield return StartCoroutine(CheckVersion());

        // The world of the run: the game control and its modes, the runner, camera, road and environment.
        // Its scene theme, like the ads, reads its switch once, so both come once the server config has brought it.
        DontDestroyOnLoad(Instantiate(Resources.Load("Prefabs/StartScene/GameScene")));
        new GameObject("ADShowManager").AddComponent<ADShowManager>();
        // The month card's state is asked for once the player has logged in.
        new GameObject("UserServiceManager").AddComponent<UserServiceManager>().LoadData();
        ChampionshipMgr.Instance.LoadData(null);
        GlobalConfig.MyDebugLog("[PreLoad] all steps done, opening the main page", Log_Type.Normal);
        HSDKManager.DlogLoadingCompleted((int)(Time.realtimeSinceStartup * 1000));
        UIMgr.Instance.MainPage.Open();
    }

    /// <summary>
    /// The data log hears which view was in front when the app went to the background.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            DlogPauseCollectionHelper.OnApplicationPause();
        }
    }

    /// <summary>
    /// When the server serves a newer version than this one, the update prompt shows its message
    /// and the start goes on once it is cancelled (a forced update quits instead).
    /// </summary>
    private IEnumerator CheckVersion()
    {
        Hashtable data = PublicSwitch.Instance.GetSwitchData(SwitchType.Version);
        if (!PublicSwitch.Instance.IsSwitchOpen(SwitchType.Version) || data == null
            || new Version(data["version"].ToString()) <= new Version(Application.version))
        {
            yield break;
        }
        bool checkComplete = false;
        GameObject prompt = Instantiate(Resources.Load<GameObject>("Prefabs/UI/VersionOperation"), UIMgr.Instance.transform);
        prompt.GetComponent<VersionOperation>().CheckVersion(Convert.ToInt32(data["updateType"]), data, () => checkComplete = true);
        while (!checkComplete)
        {
            yield return null;
        }
    }

    /// <summary>
    /// A step that has its own LoadDateNew issues its loads there and is done when all have come
    /// back; one that only has LoadData runs it to its end. CDNMgr is done when its tables are in.
    /// </summary>
    private IEnumerator RunStep(PreLoadBase step)
    {
        CDNMgr cdn = step as CDNMgr;
        bool tablesIn = false;
        if (cdn != null)
        {
            cdn.OnLoadSucess = () => tablesIn = true;
            cdn.OnLoadFail = () => tablesIn = true;
        }

        if (step.GetType().GetMethod("LoadDateNew").DeclaringType != typeof(PreLoadBase))
        {
            step.LoadDateNew();
            while (!step.IsLoadDone)
            {
                yield return null;
            }
        }
        else
        {
            yield return StartCoroutine(step.LoadData());
        }

        while (cdn != null && !tablesIn)
        {
            yield return null;
        }
        if (cdn != null && GDM.GameData.ItemData.m_itemNumber == null)
        {
            // A new player: every configured item starts at zero.
            GDM.GameData.ItemData.Init();
            GDM.SaveGameData();
        }
        if (cdn != null)
        {
            // ElfMgr works on the elves part of the saved game data.
            ElfMgr.ElfData = GDM.GameData.ElfData;
        }
        if (cdn != null && ElfMgr.ElfData.unlockElfs.Count == 0)
        {
            // A new player owns the elves that cost nothing to unlock and runs with the first.
            foreach (ConfigElfInitData elf in ConfigElfInitData.datas)
            {
                if (elf.UnlockValue == 0 && ElfMgr.UnLock(elf.ElfId) && ElfMgr.ElfData.selectedElfId == 0)
                {
                    ElfMgr.ElfData.selectedElfId = elf.ElfId;
                }
            }
            GDM.SaveGameData();
        }

        m_doneSteps++;
        GlobalConfig.MyDebugLog(string.Format("[PreLoad] {0} done ({1}/{2})", step.GetType().Name, m_doneSteps, m_steps.Count), Log_Type.Normal);
    }

    void Update()
    {
        if (!Input.GetKeyDown(KeyCode.Escape))
        {
            return;
        }
        // With no shown window over it (a closed reward dialog stays in the list, moved behind),
        // the main page is in front.
        BaseUI front = UIMgr.m_kFrontUI;
        if (front == null || !front.gameObject.activeSelf)
        {
            front = UIMgr.GetOpenUI<MainPage>(UIPage.MainPage);
        }
        if (front != null)
        {
            front.OnEscape();
        }
    }
}

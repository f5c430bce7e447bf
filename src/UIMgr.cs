/*
 * Creates UI pages on demand from Resources and caches them per page. Open pages are kept in a
 * linked list whose first node is the front page. Moving a page to the front or back gives its
 * camera a depth one step past the current extreme and shifts it along x by depth times Z_OFFSET.
 * When depths pass 20 or drop below -20, the whole list is renumbered. After each front move, open
 * dialog, guide and announcement pages are restacked above the front. All page state is static and
 * shared by every caller.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Reflection;
using System.ComponentModel;

public class UIMgr : MonoBehaviour
{
    public const int Z_OFFSET = 10000;
    private static UIMgr instance;
    public Transform flyItemRoot;
    public Transform flyItem;
    public Transform flyCard;

    private MainPage mainPage;
    
    //最上的界面
    public static BaseUI m_kFrontUI;

    /// <summary>
    /// Depth gap between stacked page cameras.
    /// </summary>
    private int camerDepthValue = 3;

    //保存前一个界面,由于物品的原因要单独保存
    private static Stack<BaseUI> mPreWindowStack = new Stack<BaseUI>();

    //当前打开的界面
    private static LinkedList<BaseUI> openedUIs = new LinkedList<BaseUI>();
    
    //存储界面列表
    private static Dictionary<UIPage, BaseUI> opendUIMap = new Dictionary<UIPage, BaseUI>();

    public static UIMgr Instance
    {
        get
        {
            if(null == instance)
            {
                // Found once with Utils.FindObjects and cached for later calls.
                instance = Utils.FindObjects<UIMgr>();
            }
            return instance;
        }
    }

    public MainPage MainPage
    {
        get 
        {
            if (null == mainPage)
            {
                mainPage = Get<MainPage>(UIPage.MainPage);
                // The main page's camera is fixed at depth 3 on first fetch. MoveFront and
                // MoveBehind keep this page out of the ordered list.
                mainPage.CameraDepth = 3;
            }
            return mainPage;
        }
    }

    void Awake()
    {
        DatacontrollerMgr.shareInstance().IsUIReady = true;
    }

    public static void AddWindowToStack(BaseUI wnd)
    {
        mPreWindowStack.Push(wnd);
    }

    public static BaseUI GetPreWindow()
    {
        if (mPreWindowStack.Count > 0)
            return mPreWindowStack.Pop();

        return null;
    }

    /// <summary>
    /// 获取最上面界面的深度值
    /// </summary>
    /// <returns></returns>
    public static float LaseUICameraDepth()
    {
        // Returns the largest camera depth among open pages, never below 3; pages at 3, 6 and 9
        // give 9.
        LinkedListNode<BaseUI> node = openedUIs.First;
        float index = 3;
        if (node != null)
        {
            foreach (BaseUI ui in openedUIs)
            {
                if (index < ui.mCamera.depth)
                {
                    index = ui.mCamera.depth;
                }
            }
        }

        return index;
    }
    public static void MoveFront(BaseUI ui)
    {
        if (ui.Page == UIPage.MainPage)
        {
            //当为MainPage时，直接将m_kFrontUI指向自己
            m_kFrontUI = ui;
            return;
        }


        // A page already in front is left alone. Otherwise its depth becomes the current maximum
        // plus 3, so pages at 3 and 6 put it at 9 with x = -90000. Removing it first keeps it from
        // appearing twice in the list.
        LinkedListNode<BaseUI> node = openedUIs.First;
        if(null != node && node.Value == ui)
        {
            return;
        }

        float depth = LaseUICameraDepth() + instance.camerDepthValue;

        Remove(ui);
        ui.CameraDepth = depth;
        ui.transform.localPosition = new Vector3(-depth * Z_OFFSET, 0, 0);
        openedUIs.AddFirst(ui);
        Instance.SortCamera(ui);
        m_kFrontUI = ui;

        // Past depth 20 the list is renumbered from the back, and depth is read again so the
        // overlay pages below stack on the new maximum.
        if(ui.CameraDepth > 20)
        {
            resetAll(openedUIs.Last, 0);
            depth = LaseUICameraDepth();
        }

        //提示层
        DialogPage dialog = GetOpenUI<DialogPage>(UIPage.DialogPage);
        if (null != dialog)
        {
            depth += instance.camerDepthValue;
            dialog.CameraDepth = depth;
        }

        //引导层
        GuidePage guide = GetOpenUI<GuidePage>(UIPage.GuidePage);
        if (null != guide)
        {
            guide.ResetCameraDepth();
            depth += instance.camerDepthValue;
        }

        AnnouncementPanelDialog anncement = GetOpenUI<AnnouncementPanelDialog>(UIPage.Announcement);
        if (null != anncement)
        {
            depth += instance.camerDepthValue;
            anncement.CameraDepth = depth;
        }
    }

    public void SortCamera(BaseUI ui)
    {
        StartCoroutine(doSortCamera(ui));
    }

    private System.Collections.IEnumerator doSortCamera(BaseUI ui)
    {
        ui.mCamera.gameObject.SetActive(false);
        yield return new WaitForEndOfFrame();
        ui.mCamera.gameObject.SetActive(true);
    }

    /// <summary>
    /// Sends a page to the back: its depth becomes the last page's depth minus 3, or 3 if no other
    /// page is open. The front page is recomputed, since the moved page may have been first, and
    /// below -20 the list is renumbered.
    /// </summary>
    public static void MoveBehind(BaseUI ui)
    {
        if (ui.GetType() == typeof(MainPage))
        {
            return;
        }

        Remove(ui);
        float index = instance.camerDepthValue;
        LinkedListNode<BaseUI> node = openedUIs.Last;
        if (node != null)
        {
            index = node.Value.CameraDepth - instance.camerDepthValue;
        }
        ui.CameraDepth = index;
        ui.transform.localPosition = new Vector3(-index * Z_OFFSET, 0, 0);
        openedUIs.AddLast(ui);

        LinkedListNode<BaseUI> first = openedUIs.First;
        m_kFrontUI = first == null ? null : openedUIs.First.Value;
        Instance.SortCamera(ui);
        if(ui.CameraDepth < -20)
        {
            resetAll(openedUIs.Last, 0);
        }
    }

    public static void Remove(BaseUI ui)
    {
        openedUIs.Remove(ui);

        LinkedListNode<BaseUI> first = openedUIs.First;
        m_kFrontUI = first == null ? null : openedUIs.First.Value;
    }

    public static void DestroyUI(UIPage page)
    {
        if (opendUIMap.ContainsKey(page))
        {
            BaseUI ui = opendUIMap[page];
            opendUIMap.Remove(page);
            Destroy(ui.gameObject);
        }
    }

    /// <summary>
    /// Renumbers from the given node toward the front. With three pages, the last gets depth 0 and
    /// x 0, the middle 3 and -10000, the first 6 and -20000; each is brought forward in NGUI in
    /// that order.
    /// </summary>
    private static void resetAll(LinkedListNode<BaseUI> node, int index)
    {
        if(null == node)
        {
            return;
        }
        node.Value.CameraDepth = index * instance.camerDepthValue;
        node.Value.transform.localPosition = new Vector3(-index * Z_OFFSET, 0, 0);
        NGUITools.BringForward(node.Value.gameObject);
        resetAll(node.Previous, index + 1);
    }

    public static T Get<T>(UIPage page) where T : BaseUI
    {
        BaseUI ui = null;
        // Creates the page on its first request and caches it by page. A later request typed as a
        // different BaseUI subclass gets null from the cast.
        if(!opendUIMap.TryGetValue(page, out ui))
        {
            //界面不存在则创建
            ui = NewInstance<T>(page);
            ui.Page = page;
            opendUIMap.Add(page, ui);
        }
        
        return ui as T;
    }

    /// <summary>
    /// 只会获取已经打开的UI
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="page"></param>
    /// <returns></returns>
    public static T GetOpenUI<T>(UIPage page) where T : BaseUI
    {
        BaseUI ui = null;
        // Unlike Get, this never creates a page, and it returns null for a missing, inactive or
        // disabled page.
        if (opendUIMap.TryGetValue(page, out ui) && ui.isActiveAndEnabled)
        {
            return ui as T;
        }

        return null;
    }

    public static bool IsPageActive(UIPage page)
    {
        BaseUI ui = null;
        if(!opendUIMap.TryGetValue(page, out ui))
        {
            return false;
        }

        return ui.gameObject.activeInHierarchy;
    }

    public static BaseUI Get(UIPage page)
    {
        return Get<BaseUI>(page);
    }

    private static T NewInstance<T>(UIPage page) where T : BaseUI
    {
        // The resource path is the page enum's Description attribute, or its name if it has none.
        // The prefab is parented under UIMgr and needs a BaseUI on its root and a Camera among its
        // children; otherwise an error is logged and null is returned.
        string path = GetEnumDes(page);
        UnityEngine.Object obj = Resources.Load(path);
        GameObject go = null;
        if (obj == null)
        {
            GlobalConfig.MyDebugLog("not find path = " + path, Log_Type.Error);
            return null;
        }
        else
        {
            go = UnityEngine.Object.Instantiate(obj) as GameObject;
        }
        Transform trans = go.transform;
        trans.parent = Instance.transform;
        trans.localScale = Vector3.one;

        BaseUI window = go.GetComponent<BaseUI>();

        if (null == window)
        {
            GlobalConfig.MyDebugLog("UI预设中未找到BaseUI脚本！",Log_Type.Error);
            return null;
        }
        window.mCamera = go.GetComponentInChildren<Camera>();
        if (null == window.mCamera)
        {
            GlobalConfig.MyDebugLog("UI预设中未找到Camera！",Log_Type.Error);
            return null;
        }

        return window as T;
    }

    public static string GetEnumDes(Enum en)
    {
        Type type = en.GetType();
        MemberInfo[] memInfo = type.GetMember(en.ToString());
        if (memInfo != null && memInfo.Length > 0)
        {
            object[] attrs = memInfo[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            if (attrs != null && attrs.Length > 0)
            {
                return ((DescriptionAttribute)attrs[0]).Description;
            }
        }

        return en.ToString();
    }

    /// <summary>
    /// 预加载界面
    /// </summary>
    /// <param name="page"></param>
    public static void PreLoadPage(UIPage page)
    {
        // Instantiates the page through Get and closes it at once with CloseAndNoOpenPreWind, so
        // later opens reuse the cached instance.
        Get(page).CloseAndNoOpenPreWind();
    }

    void OnApplicationPause(bool paused)
    {
        // Pause events reach only the front page, and only after the Level guide is finished.
        if (m_kFrontUI != null && NewGuideMgr.Instance.IsFinishNewGuide(EnumGuideType.Level))
        {
            m_kFrontUI.OnApplicationPauseHandle(paused);
        }
    }
}

/*
 * The bathroom screen. The soap rubbed over one of its bubble places (HomeBathroomBubble) soaps the
 * pet there and puts a bubble on it; the shower button brings the shower head down; the pet's
 * shake (HomeRoleController's "Shake", a tap while bathing) washes off every bubble still on it,
 * and a wash that took bubbles off leaves the pet clean. The toilet relieves a pet that needs it.
 */
using UnityEngine;

public class HomeBathroomUI : HomeRoomUIBase
{
    [SerializeField]
    private HomeBathroomBubble[] m_bubbles;

    [SerializeField]
    private GameObject m_showerBtn;

    [SerializeField]
    private GameObject m_toiletBtn;

    private void Awake()
    {
        for (int i = 0; i < m_bubbles.Length; i++)
        {
            m_bubbles[i].onWash = WashHandler;
            UIEventListener.Get(m_bubbles[i].gameObject).onDragOver = DragOverHandler;
        }
        UIEventListener.Get(m_showerBtn).onClick = ShowerHandler;
        UIEventListener.Get(m_toiletBtn).onClick = ToiletHandler;
    }

    private void DragOverHandler(GameObject go)
    {
        go.GetComponent<HomeBathroomBubble>().StartWash();
    }

    /// <summary>
    /// Soaps the pet at one bubble place: a bubble on the pet, the soaping animation, and the pet
    /// counts as bathing until it shakes.
    /// </summary>
    private void WashHandler(HomeBathroomBubble bubble)
    {
        if (RoleControl == null)
        {
            return;
        }
        bubble.m_washingFlag = true;
        Transform effect = EffectControl.Instance.IgnoreExitCreateEffect(eEffectType.HomeBubble, HomeSceneMgr.instance.RoleAnimModel.RoleModel);
        bubble.Bubble = effect != null ? effect.gameObject : null;
        RoleControl.Bathing = true;
        RoleControl.PlaySpecialAnim(HomeRoleAnimName.BATH_SOAP1);
        AudioManager.Instance.PlayGameEffectsMusic(Sound.Bubble);
    }

    private void ShowerHandler(GameObject go)
    {
        HomeSceneMgr.instance.PlayPentouDown();
    }

    private void ToiletHandler(GameObject go)
    {
        if (RoleControl == null || !RoleControl.Uncomfort)
        {
            return;
        }
        int roleId = RoleControl.RoleId;
        RoleControl.PlaySpecialAnim(HomeRoleAnimName.TOILET);
        AudioManager.Instance.PlayGameEffectsMusic(Sound.Pee);
        int comfort = HomeDataMgr.instance.GetRoleData(roleId).Values[(int)HOME_ROLE_VALUE_TYPE.COMFORT];
        HomeDataMgr.instance.ChangeRoleValue(roleId, HOME_ROLE_VALUE_TYPE.COMFORT, HomeDataMgr.MAX_ROLE_VALUE - comfort);
    }

    public void ShakeToWashBubble()
    {
        if (m_bubbles == null)
        {
            return;
        }
        bool washed = false;
        for (int i = 0; i < m_bubbles.Length; i++)
        {
            HomeBathroomBubble bubble = m_bubbles[i];
            if (bubble != null && bubble.Bubble != null)
            {
                Destroy(bubble.Bubble);
                bubble.Bubble = null;
                bubble.m_washingFlag = false;
                washed = true;
            }
        }
        if (washed && RoleControl != null)
        {
            RoleControl.Bathing = false;
            int roleId = RoleControl.RoleId;
            int clean = HomeDataMgr.instance.GetRoleData(roleId).Values[(int)HOME_ROLE_VALUE_TYPE.CLEAN];
            HomeDataMgr.instance.ChangeRoleValue(roleId, HOME_ROLE_VALUE_TYPE.CLEAN, HomeDataMgr.MAX_ROLE_VALUE - clean);
        }
    }
}

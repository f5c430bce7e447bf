/*
 * The home pet's model on the HomeScene "Player" object: loads the model of the pet (or of its
 * outfit) as a child, gives its Animator the home animations that HomeAnimationClipPreload
 * loaded, places it at the current room's role point, and answers the clip name and length of
 * each home animation state.
 */
using UnityEngine;

public class HomeRoleAnimModel : MonoBehaviour
{
    /// <summary>
    /// The child of a room that marks where the pet stands in it.
    /// </summary>
    private const string ROLE_POS_NAME = "RolePos";
    /// <summary>
    /// Length used for a state whose clip was not loaded, so the idle loop still waits; longer
    /// than the controller's timed cues within a clip (the shake's wash at 1 s).
    /// </summary>
    private const float DEFAULT_ANIM_TIME = 1.5f;

    private int m_roleId;
    private string m_modelPath;
    private Transform m_roleModel;
    private Animator m_anim;

    public Transform RoleModel
    {
        get { return m_roleModel; }
    }

    public Animator Anim
    {
        get { return m_anim; }
    }

    public void Init(int roleId)
    {
        m_roleId = roleId;
        ChangeModel(ElfMgr.GetElfModelPath(roleId));
    }

    /// <summary>
    /// Replaces the model with the one at modelPath; the same path keeps the model.
    /// </summary>
    public void ChangeModel(string modelPath)
    {
        if (m_roleModel != null && m_modelPath == modelPath)
        {
            return;
        }

        if (m_roleModel != null)
        {
            Destroy(m_roleModel.gameObject);
            m_roleModel = null;
            m_anim = null;
        }

        m_modelPath = modelPath;
        GameObject prefab = Resources.Load<GameObject>(modelPath);
        GameObject model = prefab != null ? Instantiate(prefab) as GameObject : new GameObject(modelPath);
        m_roleModel = model.transform;
        m_roleModel.parent = transform;
        m_roleModel.localPosition = Vector3.zero;
        m_roleModel.localRotation = Quaternion.identity;
        m_roleModel.localScale = Vector3.one;
        model.layer = gameObject.layer;

        m_anim = model.GetComponentInChildren<Animator>();
        if (m_anim == null)
        {
            m_anim = model.AddComponent<Animator>();
        }
        if (HomeAnimationClipPreload.Instance != null)
        {
            m_anim.runtimeAnimatorController = HomeAnimationClipPreload.Instance.overrideController;
        }

        ChangeScene();
    }

    /// <summary>
    /// Moves the pet to the role point of the room now shown; a room without one keeps the place.
    /// </summary>
    public void ChangeScene()
    {
        GameObject scene = HomeSceneMgr.instance != null ? HomeSceneMgr.instance.CurScene : null;
        if (scene == null)
        {
            return;
        }
        Transform pos = scene.transform.Find(ROLE_POS_NAME);
        if (pos != null)
        {
            transform.position = pos.position;
            transform.rotation = pos.rotation;
        }
    }

    /// <summary>
    /// Seconds the clip of an animation state lasts.
    /// </summary>
    public float GetAnimTime(string stateName)
    {
        float time;
        if (HomeAnimationClipPreload.Instance != null && !string.IsNullOrEmpty(stateName) &&
            HomeAnimationClipPreload.Instance.animTimeList.TryGetValue(stateName, out time) && time > 0f)
        {
            return time;
        }
        return DEFAULT_ANIM_TIME;
    }

    /// <summary>
    /// The clip name of an animation state (what ConfigHomeAnimAudio names), empty when unknown.
    /// </summary>
    public string GetAnimName(string stateName)
    {
        string name;
        if (HomeAnimationClipPreload.Instance != null && !string.IsNullOrEmpty(stateName) &&
            HomeAnimationClipPreload.Instance.animNameList.TryGetValue(stateName, out name))
        {
            return name;
        }
        return string.Empty;
    }
}

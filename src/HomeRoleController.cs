/*
 * Runs the home-scene character's animation loop and the visual and audio side effects tied to its
 * stats. Init binds a role id, subscribes to role value changes and starts either a wake animation
 * or the idle loop. PlayIdle and PlaySpecialAnim each call StopAllCoroutines before starting their
 * own coroutine, so only one animation sequence and its delayed side effects run at a time.
 * IdleAnimCR picks an idle state from the stat thresholds in GetIdleName, waits for the clip's
 * length and calls PlayIdle again. Special animations schedule timed effects such as face material
 * swaps, particles and a faint flag, which CheckRevertChilliOrBad undoes when the next animation
 * starts. A dirt blend texture and dirt effect follow the clean stat, and sounds are scheduled
 * from a per-frame audio table.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HomeRoleController : MonoBehaviour 
{
	/// <summary>
	/// Bound role id; 0 means unbound. OnDisable resets it, so an Init with the same id after
	/// re-enabling is not skipped by the early return.
	/// </summary>
	private int m_roleId;

    protected Animator m_anim;
    /// <summary>
    /// Set by PlaySpecialAnim before its coroutine starts. SpecialAnimCR and
    /// SetSpecialAnimNormalizedTime read it, and IdleAnimCR clears it after its toilet check.
    /// </summary>
    protected string m_specialAnimName = string.Empty;
    public string SpecialAnimName
    {
        get { return m_specialAnimName; }
    }
    /// <summary>
    /// Idle state picked by the most recent IdleAnimCR run. CheckUncomfortEffect and CheckAnimAudio
    /// read it right after PlayIdle starts that coroutine.
    /// </summary>
    private string m_idleAnimName = string.Empty;
	
	/// <summary>
	/// Limits the sleeping/wake check in Init to the first Init call for this component.
	/// </summary>
	private bool m_firstInit = true;

    private bool m_playingIdle;
    public bool PlayingIdle
    {
        get { return m_playingIdle; }
    }
    public bool Bathing;
    public bool PlayingClickAnim;
    public bool PlayingTouchAnim;
    /// <summary>
    /// Set to true 0.69 s after ClickHeadFaint starts. Nothing in this class sets it back to false.
    /// </summary>
    public bool FaintFalldown;  //可以制造昏倒效果
    public static int m_clickAnyPartCount;
    public static int m_clickAnyPartTime;

    /// <summary>
    /// Bone under the animator's transform that the hungry flag is parented to. It is looked up
    /// again after a model change because the old bone belongs to the replaced model.
    /// </summary>
    private const string RIGHT_HAND_PATH = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand";

    public int RoleId
    {
        get { return m_roleId; }
    }

    private ConfigActorAnimation m_animConfig;
    public ConfigActorAnimation AnimConfig
    {
        get { return m_animConfig; }
    }

    /// <summary>
    /// Looks up data by the selected id in ElfMgr, not by m_roleId. Every stat property below reads
    /// through this.
    /// </summary>
    public HomeRoleData RoleData
    {
        get { return HomeDataMgr.instance.GetRoleData(ElfMgr.ElfData.selectedElfId); }
    }

    private Transform m_roleRightHand;

    private GameObject m_hungryFlag;
    public int GarfieldMoreFoodCount;   //加菲猫点击加载饲料次数

	/// <summary>
	/// Seconds of back-to-back HomeIdle clips. Once this reaches 5, IdleAnimCR swaps in a random
	/// idle variant.
	/// </summary>
	private float m_idleLastTime;
	private float m_unhappyLastTime;
    /// <summary>
    /// Random 3–7 s threshold, drawn when an Unhappy streak starts at 0. Once m_unhappyLastTime
    /// reaches it, an Unhappy variant is played.
    /// </summary>
    private float m_unhappyCheckTime;
    private float m_uncomfortLastTime;
    private bool m_hasUncomfortEffect; //播放内急动画时会有加载希尔药的效果

    private bool m_inited;      //当前角色组件可能初始化两次，延时监听角色被销毁，防止数据泄露
    public bool Inited
    {
        get { return m_inited; }
    }

    /// <summary>
    /// Stopping all coroutines here also cancels pending idle restarts, delayed effects and delayed
    /// sounds. Clearing m_inited makes the next Init subscribe again, so the handler is never
    /// registered twice.
    /// </summary>
    private void OnDisable()
    {
        StopAllCoroutines();

        m_roleId = 0;
        m_inited = false;
        HomeDataMgr.instance.RoleValueChange -= ValueChangeHandler;
    }

    /// <summary>
    /// In the editor, material edits made through sharedMaterials during play change the material
    /// assets themselves, so the dirt blend texture is cleared on quit.
    /// </summary>
    private void OnApplicationQuit()
    {
        if(Application.isEditor)
        {
            SetRoleDirty(false);
        }
    }

	/// <summary>
	/// Needs a HomeRoleAnimModel on the same GameObject for the animator. A repeated id returns
	/// early without resetting any state. The subscription is guarded by m_inited, so repeated
	/// Inits with new ids do not add handlers.
	/// </summary>
	public void Init(int roleId) 
	{
		if(m_roleId == roleId)
			return;
        if (!m_inited)
        {
            m_inited = true;
            HomeDataMgr.instance.RoleValueChange += ValueChangeHandler;
        }

        m_playingIdle = false;
        Bathing = false;
        PlayingClickAnim = false;
        PlayingTouchAnim = false;
        m_hasUncomfortEffect = false;

        m_roleId = roleId;
        m_anim = GetComponent<HomeRoleAnimModel>().Anim;
        m_animConfig = ConfigActorAnimation.GetByKey(m_roleId);

        m_roleRightHand = m_anim.transform.Find(RIGHT_HAND_PATH);
        CheckRoleDirty();
        bool isPlaySpecialAnim = false;

        if (m_firstInit)
        {
            m_firstInit = false;
            if (Sleeping)
            {
                // Index 3 is the stat that Sleepy also reads. At 10000 or more the role is woken
                // and plays Wake. Any lower value sends the scene to the bedroom while the role
                // keeps sleeping.
                if (RoleData.Values[3] >= 10000)
                {
                    isPlaySpecialAnim = true;
                    HomeDataMgr.instance.RoleWakeup(m_roleId);
                    PlaySpecialAnim("Wake");
                }
                else
                {
                    HomeSceneMgr.instance.GotoScene(HOME_SCENE_TYPE.BEDROOM);
                    // Defers the main page's bedroom button call to a later frame instead of
                    // making it inside Init.
                    Invoke("SleepGotoBedroom", 0.001f);
                }
            }
        }
		// Reached on every path except Wake. A sleeping role left in the bedroom starts the idle
		// loop, which then picks Sleeping.
		if(!isPlaySpecialAnim)
		{
        	PlayIdle();
		}
	}
	
    private void SleepGotoBedroom()
    {
        UIMgr.Instance.MainPage.OnClickHomeBtn(HOME_SCENE_TYPE.BEDROOM);
    }

    /// <summary>
    /// 换装时使用
    /// </summary>
    public void ChangeDress(string dressModelPath)
    {

        // Flags are cleared before the model swap. ResetRoleAnim then sees m_playingIdle as false
        // and restarts idle whenever the role is visible and awake.
        m_playingIdle = false;
        Bathing = false;
        PlayingClickAnim = false;
        PlayingTouchAnim = false;

        var animModel = gameObject.GetComponent<HomeRoleAnimModel>();
        animModel.ChangeModel(dressModelPath);
        m_anim = animModel.Anim;

        m_roleRightHand = m_anim.transform.Find(RIGHT_HAND_PATH);

        ResetRoleAnim();
    }

    /// <summary>
    /// 换场景的时候调用
    /// </summary>
    public void ChangeScene()
    {
        //在换场景需要加载角色的时候可能本方法已经放入了场景加载前，此时需要等待角色加载后再执行
        if (!m_inited)
            return;
        // A sleeping role is woken only when the current scene is not the bedroom. Wake is skipped
        // in the bathroom while Uncomfort is true, although the wake call to the data manager
        // still happens.
        if (Sleeping && HomeSceneMgr.instance.CurSceneType != HOME_SCENE_TYPE.BEDROOM)
        {
            UIRoleIcon.isSleep = false;  // 不再显示睡觉图标
            IconState.Instance.yizhishui = false;
            HomeDataMgr.instance.RoleWakeup(m_roleId);
            if (HomeSceneMgr.instance.CurSceneType != HOME_SCENE_TYPE.BATHROOM || !Uncomfort)
            {
                PlaySpecialAnim("Wake");
            }
        }
        else
        {
            // Awake role: the model is re-shown if hidden, and idle is started if the loop was not
            // running.
            var role = HomeSceneMgr.instance.RoleAnimModel.RoleModel;
            if (!role.gameObject.activeSelf)
            {
                role.gameObject.SetActive(true);
                PlayIdle();
            }
            if (!m_playingIdle)
            {
                PlayIdle();
            }
        }        
    }

    /// <summary>
    /// A sleeping role is shown, and idles as Sleeping, only in the bedroom; in other scenes its
    /// model is hidden and no animation is started. An awake role is always shown.
    /// </summary>
    private void ResetRoleAnim()
    {
        var role = HomeSceneMgr.instance.RoleAnimModel.RoleModel;
        if (Sleeping)
        {
            if (HomeSceneMgr.instance.CurSceneType == HOME_SCENE_TYPE.BEDROOM)
            {
                if (!role.gameObject.activeSelf)
                {
                    role.gameObject.SetActive(true);
                }
                PlayIdle();
            }
            else
            {
                if (role.gameObject.activeSelf)
                {
                    role.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (!role.gameObject.activeSelf)
            {
                role.gameObject.SetActive(true);
            }
            if (!m_playingIdle)
            {
                PlayIdle();
            }
        }

        // Re-applies the dirt texture and effect to whatever model is now active, which matters
        // after ChangeDress loads a new one.
        CheckRoleDirty();
    }

    public void PlayIdle()
    {
        DeleteHungryFlag();
        // Also cancels any special animation's pending side effects and the callback that would
        // have restarted idle.
        StopAllCoroutines();
        // StartCoroutine runs IdleAnimCR synchronously up to its first yield, so m_idleAnimName is
        // already updated when the audio and uncomfort checks below read it.
        StartCoroutine(IdleAnimCR());
        m_playingIdle = true;
        PlayingClickAnim = false;
        PlayingTouchAnim = false;

        CheckAnimAudio(m_idleAnimName, true);
        CheckUncomfortEffect();
        // Undoes a chilli or bad-food face left over from an interrupted or finished special
        // animation.
        CheckRevertChilliOrBad();
    }

    /// <summary>
    /// Index into the four random idle variants chosen last time. It is used to re-roll once when
    /// the same variant comes up again, so repeats are less likely but still possible.
    /// </summary>
    int m_lastRandomIdleIndex;
    /// <summary>
    /// 这里是播放状态
    /// </summary>
    public void PlaySpecialAnim(string animName, bool playIdleLater = true, System.Action endCallback = null)
    {
        DeleteHungryFlag();
        // Must be set before SpecialAnimCR starts, because that coroutine reads it synchronously
        // to play the clip.
        m_specialAnimName = animName;
        StopAllCoroutines();
        StartCoroutine(SpecialAnimCR(playIdleLater, endCallback));
        // Side-effect coroutines are keyed by the state name and timed against the clip. They all
        // die with the next StopAllCoroutines.
        if(m_specialAnimName == "ClickHeadFaint")
        {
            StartCoroutine(ClickHeadFaintCR());
        }        
        if (m_specialAnimName == "Shake")
        {
            StartCoroutine(ShakeCR());
        }
        if (m_specialAnimName == "EatChilli")
        {
            StartCoroutine(EatChilliCR());
            StartCoroutine(EatChilliEffectCR());
        }
        if(m_specialAnimName == "EatBad")
        {
            StartCoroutine(EatBadCR());
        }
        m_playingIdle = false;

        // Resetting the streak timers means the next idle after a special animation starts from
        // its base state, not from a variant.
        m_idleLastTime = 0f;
        m_unhappyLastTime = 0f;
        m_uncomfortLastTime = 0f;
        CheckAnimAudio(m_specialAnimName);
        CheckUncomfortEffect();
        // Runs before the new EatChilli/EatBad coroutines reach their delays and set their flags,
        // so only a previous face is reverted here.
        CheckRevertChilliOrBad();
    }

    public void SetSpecialAnimNormalizedTime(float normalizedTime)
    {
        if(m_anim != null)
        {
            // Freezes the special clip at the given 0–1 position by setting speed to 0. The next
            // IdleAnimCR or SpecialAnimCR sets speed back to 1.
            m_anim.Play(m_specialAnimName, 0, normalizedTime);
            m_anim.speed = 0f;
        }
    }

    /// <summary>
    /// Picks the idle state, then replaces it with a variant when its streak timer has run long
    /// enough. Example: HomeIdle with m_idleLastTime at 6 becomes one of the four random variants;
    /// because the name then differs from HomeIdle, m_idleLastTime resets to 0 below, so base and
    /// variant alternate.
    /// </summary>
    private System.Collections.IEnumerator IdleAnimCR()
    {
        if (m_anim != null)
        {
            //自动刷新
            m_idleAnimName = GetIdleName();
            if (m_idleAnimName == HomeRoleAnimName.IDLE && m_idleLastTime >= 5f)
            {
                var randomIdles = new[] { HomeRoleAnimName.IDLE3, HomeRoleAnimName.IDLESay1, HomeRoleAnimName.IDLESay2, HomeRoleAnimName.IDLESay3 };
                int index = Random.Range(0, randomIdles.Length);
                if (index == m_lastRandomIdleIndex)
                {
                    index = Random.Range(0, randomIdles.Length);
                }
                m_idleAnimName = randomIdles[index];
                m_lastRandomIdleIndex = index;
            }
            // Example: the first Unhappy draws a check time of 4.2. Clips of 2.5 s bring the
            // streak to 2.5 and then 5.0. The next pick becomes Unhappy2 or UnhappySay1, which
            // resets the streak.
            if (m_idleAnimName == HomeRoleAnimName.UNHAPPY && m_unhappyCheckTime > 0f && m_unhappyLastTime >= m_unhappyCheckTime)
            {
                var randomNuHappy = new[] { HomeRoleAnimName.UNHAPPY2, HomeRoleAnimName.UNHAPPYSAY1 };
                m_idleAnimName = randomNuHappy[Random.Range(0, randomNuHappy.Length)];
            }
            if (m_idleAnimName == HomeRoleAnimName.NEED_PEE && m_uncomfortLastTime >= 5f)
            {
                var randomPees = new[] { HomeRoleAnimName.NEED_PEE2, HomeRoleAnimName.NEED_PEE3 };
                m_idleAnimName = randomPees[Random.Range(0, randomPees.Length)];
            }
            //编辑器切换小人角色时依然会走该方法
            if (m_specialAnimName != HomeRoleAnimName.TOILET && m_specialAnimName != HomeRoleAnimName.TOILET2 && m_specialAnimName != HomeRoleAnimName.TOILET3)
            {                
                m_anim.CrossFade(m_idleAnimName, 0.1f, 0, 0);
            }
            else
            {
                m_anim.Play(m_idleAnimName, 0, 0);
            }
            m_anim.speed = 1f;

            if (m_idleAnimName == HomeRoleAnimName.HUNGRY)
            {
                CreateHungryFlag();
            }
            // The clip length is used both for the wait before the next PlayIdle and for the
            // streak timers.
            var animTime = HomeSceneMgr.instance.RoleAnimModel.GetAnimTime(m_idleAnimName);
            if (m_idleAnimName == HomeRoleAnimName.IDLE)
            {
				m_idleLastTime += animTime;
			}
            else
            {
                m_idleLastTime = 0f;
            }
            if (m_idleAnimName == HomeRoleAnimName.UNHAPPY)
            {
                // Checked before adding this clip's time, so a new check time is drawn only at the
                // start of a streak.
                if (m_unhappyLastTime == 0)
                {
                    m_unhappyCheckTime = UnityEngine.Random.Range(3f, 7f);
                }
                m_unhappyLastTime += animTime;
			}
            else
            {
                m_unhappyLastTime = 0f;
            }
            if (m_idleAnimName == HomeRoleAnimName.NEED_PEE)
            {
                m_uncomfortLastTime += animTime;
            }
            else
            {
                m_uncomfortLastTime = 0f;
            }

            // Cleared here so that later idle restarts cross-fade instead of snapping.
            m_specialAnimName = string.Empty;
            yield return new WaitForSeconds(animTime);
            // Re-enters the loop, which stops this coroutine, deletes the hungry flag and picks a
            // fresh idle.
            PlayIdle();
        }
    }

    /// <summary>
    /// Plays the special clip from its start and waits its length. The callback runs before idle
    /// restarts, and idle is skipped when playIdleLater is false.
    /// </summary>
    private System.Collections.IEnumerator SpecialAnimCR(bool playIdleLater = true, System.Action endCallback = null)
    {
        if(m_anim != null)
        {
            m_anim.Play(m_specialAnimName, 0, 0);
            m_anim.speed = 1f;
            yield return new WaitForSeconds(HomeSceneMgr.instance.RoleAnimModel.GetAnimTime(m_specialAnimName));
            if (endCallback != null)
            {
                endCallback.Invoke();
            }
            if (playIdleLater)
            {
                PlayIdle();
            }
        }
    }

    private System.Collections.IEnumerator ClickHeadFaintCR()
    {
        yield return new WaitForSeconds(0.69f);
        FaintFalldown = true;
    }

    private System.Collections.IEnumerator ShakeCR()
    {
        yield return new WaitForSeconds(1f);
        UIMgr.Get<HomeUI>(UIPage.HomeUI).GetBathroomUI().ShakeToWashBubble();
    }

    /// <summary>
    /// The flag is set before the swap, so CheckRevertChilliOrBad restores the material once the
    /// delay has passed. Slot 0 of the first skinned renderer is saved and replaced. The
    /// replacement gets the current dirt state and has _UVSlid tweened from 0.3 to -0.2 over 0.7 s.
    /// </summary>
    private System.Collections.IEnumerator EatChilliCR()
    {
        yield return new WaitForSeconds(0.81f);
        m_eatChilliRedFlag = true;
        SkinnedMeshRenderer skin = m_anim.transform.GetComponentInChildren<SkinnedMeshRenderer>();
        if (skin != null)
        {
            var materials = skin.sharedMaterials;
            if (materials.Length > 0)
            {
                m_normalMaterial = materials[0];
                m_specialMaterial = Resources.Load<Material>("Prefabs/Characters/Garfield/Materials/jiafeimao_facered");
                materials[0] = m_specialMaterial;
                SetMaterialDirtyTexture(materials[0], Dirty);
                skin.sharedMaterials = materials;

                m_specialMaterial.SetFloat("_UVSlid", 0.3f);
                // iTween calls UpdateSpecialMaterial by name on this GameObject each tween update.
                iTween.ValueTo(gameObject, iTween.Hash("from", 0.3f, "to", -0.2f, "time", 0.7f, "easetype", iTween.EaseType.linear, "onupdate", "UpdateSpecialMaterial"));
            }
        }
    }

    private System.Collections.IEnumerator EatChilliEffectCR()
    {
        // The fire and smoke effects appear later than the face change. If another animation
        // starts first, this coroutine is stopped and neither effect is created.
        yield return new WaitForSeconds(1.4f);


        string firePath = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head";
        EffectControl.Instance.CreateEffect(eEffectType.HomeRoleFire, m_anim.transform.Find(firePath));
        string smokePath = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head/Bip001 HeadNub";
        EffectControl.Instance.CreateEffect(eEffectType.HomeRoleSmoke, m_anim.transform.Find(smokePath));
    }

    /// <summary>
    /// Same face swap as EatChilliCR. The HomeRoleUncomfort effect it creates is recycled by
    /// CheckRevertChilliOrBad through the green flag, not by CheckUncomfortEffect.
    /// </summary>
    private System.Collections.IEnumerator EatBadCR()
    {
        yield return new WaitForSeconds(0.9f);
        m_eatBadGreenFlag = true;
        SkinnedMeshRenderer skin = m_anim.transform.GetComponentInChildren<SkinnedMeshRenderer>();
        if (skin != null)
        {
            var materials = skin.sharedMaterials;
            if (materials.Length > 0)
            {
                m_normalMaterial = materials[0];
                m_specialMaterial = Resources.Load<Material>("Prefabs/Characters/Garfield/Materials/jiafeimao_facegreen");
                materials[0] = m_specialMaterial;
                SetMaterialDirtyTexture(materials[0], Dirty);
                skin.sharedMaterials = materials;

                m_specialMaterial.SetFloat("_UVSlid", 0.3f);
                iTween.ValueTo(gameObject, iTween.Hash("from", 0.3f, "to", -0.2f, "time", 0.7f, "easetype", iTween.EaseType.linear, "onupdate", "UpdateSpecialMaterial"));
            }
        }

        string effectPath = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head/Bip001 HeadNub";
        EffectControl.Instance.CreateEffect(eEffectType.HomeRoleUncomfort, m_anim.transform.Find(effectPath));
    }

    /// <summary>
    /// Tween update target. It is guarded because the tween may outlive the material reference.
    /// </summary>
    private void UpdateSpecialMaterial(float value)
    {
        if(m_specialMaterial != null)
        {
            m_specialMaterial.SetFloat("_UVSlid", value);
        }
    }

    /// <summary>
    /// Sounds started by AnimAudioCR for the current animation. They are stopped only when a
    /// non-idle animation replaces it.
    /// </summary>
    private List<Sound> m_audioList = new List<Sound>();
    /// <summary>
    /// Maps the state name to a clip name through the model, then schedules each audio row for that
    /// clip at Frame × 0.033 s. For example, frame 30 plays after 0.99 s. Enum.Parse throws if
    /// AudioName is not a Sound member.
    /// </summary>
    private void CheckAnimAudio(string stateName, bool isIdle = false)
	{
        if (!CanPlayAudio())
            return;

        if (m_audioList.Count > 0)
        {
            if (!isIdle)    //不是循环的待机动作续原 及时退出
            {
                for (int index = 0; index < m_audioList.Count; index++)
                {
                    AudioManager.Instance.StopMusic(m_audioList[index], SettingType.GameEffectsMusic);
                }
            }
            m_audioList.Clear();
        }

        string animName = HomeSceneMgr.instance.RoleAnimModel.GetAnimName(stateName);
        if (string.IsNullOrEmpty(animName))
            return;

		for(int i = 0; i < ConfigHomeAnimAudio.datas.Length; i++)
		{
			var animAudio = ConfigHomeAnimAudio.datas[i];
			if(animName == animAudio.AnimName)
			{
				Sound audioType = (Sound)System.Enum.Parse(typeof(Sound), animAudio.AudioName);

				StartCoroutine(AnimAudioCR(animAudio.Frame*0.033f, audioType));
			}
		}
	}

	private System.Collections.IEnumerator AnimAudioCR(float delay, Sound audioType)
	{
		yield return new WaitForSeconds(delay);
        // Re-checks after the delay, because the model or page may have changed during the wait.
        if (CanPlayAudio())
        {
            m_audioList.Add(audioType);
            if(audioType == Sound.Bubble || 
                audioType == Sound.Role_Snore01 || audioType == Sound.Role_Snore02 ||
                audioType == Sound.Pee || audioType == Sound.Relaxed)
            {
                AudioManager.Instance.PlayGameEffectsMusic(audioType, false, 0.65f);
            }
            else
            {
                AudioManager.Instance.PlayGameEffectsMusic(audioType, false);
            }
        }
	}

    /// <summary>
    /// Audio is allowed only while the model is active and either HomeUI or MainPage is shown.
    /// </summary>
    private bool CanPlayAudio()
    {
        var role = HomeSceneMgr.instance.RoleAnimModel.RoleModel;
        if (!role.gameObject.activeSelf)
            return false;
        if (UIMgr.IsPageActive(UIPage.HomeUI))
            return true;
        if (UIMgr.IsPageActive(UIPage.MainPage))
            return true;
        return false;
    }

    #region 不舒服特效
    private void CheckUncomfortEffect()
    {
        // The effect exists only while idling in one of the NeedPee states. m_hasUncomfortEffect
        // keeps it from being created twice, and any other state recycles it.
        if (m_playingIdle && (m_idleAnimName == HomeRoleAnimName.NEED_PEE || m_idleAnimName == HomeRoleAnimName.NEED_PEE2 || m_idleAnimName == HomeRoleAnimName.NEED_PEE3))
        {
            if (!m_hasUncomfortEffect)
            {
                m_hasUncomfortEffect = true;
                string effectPath = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head/Bip001 HeadNub";
                EffectControl.Instance.CreateEffect(eEffectType.HomeRoleUncomfort, m_anim.transform.Find(effectPath));//播放希尔药火苗特效
            }
        }
        else if (m_hasUncomfortEffect)
        {
            m_hasUncomfortEffect = false;
            EffectControl.Instance.RecycleEffect(eEffectType.HomeRoleUncomfort);
        }
    }
    #endregion

    #region 辣椒或腐烂特效
    private bool m_eatChilliRedFlag, m_eatBadGreenFlag;
    private Material m_normalMaterial, m_specialMaterial;
    /// <summary>
    /// Both flags are cleared together, so each leftover effect is recycled once.
    /// </summary>
    private void CheckRevertChilliOrBad()
    {
        if (m_eatChilliRedFlag || m_eatBadGreenFlag)
        {
            if (m_eatChilliRedFlag)
            {
                EffectControl.Instance.RecycleEffect(eEffectType.HomeRoleFire);
                EffectControl.Instance.RecycleEffect(eEffectType.HomeRoleSmoke);
            }
            if (m_eatBadGreenFlag)
            {
                EffectControl.Instance.RecycleEffect(eEffectType.HomeRoleUncomfort);
            }
            m_eatChilliRedFlag = false;
            m_eatBadGreenFlag = false;

            // Stops the _UVSlid tween so it cannot write into the special material after the
            // normal material is restored.
            iTween.Stop(gameObject);
            SkinnedMeshRenderer skin = m_anim.transform.GetComponentInChildren<SkinnedMeshRenderer>();
            if (skin != null)
            {
                var materials = skin.sharedMaterials;
                if (materials.Length > 0)
                {
                    // Clears dirt and _UVSlid on the special material before slot 0 goes back to
                    // the saved normal material.
                    SetMaterialDirtyTexture(materials[0], false);
                    materials[0].SetFloat("_UVSlid", 0);
                    materials[0] = m_normalMaterial;
                    skin.sharedMaterials = materials;
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Only IdleAnimCR calls this, right after PlayIdle deleted any previous flag, so at most one
    /// flag exists. Its local transform is zeroed so it sits exactly on the hand bone.
    /// </summary>
    private void CreateHungryFlag()
    {
        var roleValue = HomeDataMgr.instance.GetRoleData(m_roleId).Values[1];
        HomeDataMgr.instance.CheckHungryFavoriteFood(m_roleId, roleValue, roleValue);    //有特殊的饱食显示才会播放最爱出现的特效
        m_hungryFlag = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Home/HungryFlag"));
        m_hungryFlag.transform.parent = m_roleRightHand;
        m_hungryFlag.transform.localPosition = Vector3.zero;
        m_hungryFlag.transform.localRotation = Quaternion.identity;
        m_hungryFlag.transform.localScale = Vector3.one;
    }

    private void DeleteHungryFlag()
    {
        if (m_hungryFlag != null)
        {
            Object.Destroy(m_hungryFlag);
            m_hungryFlag = null;
        }
    }

    /// <summary>
    /// Only CLEAN changes for the bound role are handled. The dirt texture toggles only when
    /// Values[4] - changeValue lies on the other side of 3000 from the current Values[4]. Example:
    /// current 2500 with change -600 gives 3100, and Dirty is true, so the texture is set. Current
    /// 3500 with change 1000 gives 2500, and Dirty is false, so it is cleared.
    /// </summary>
    private void ValueChangeHandler(int roleId, HOME_ROLE_VALUE_TYPE valueType, int changeValue)
    {
        if (roleId == m_roleId && valueType == HOME_ROLE_VALUE_TYPE.CLEAN)
        {
            //当前脏了3,000分出现过滤器
            if (Dirty && RoleData.Values[4] - changeValue >= 3000)
            {
                SetRoleDirty(true);
            }
            else if (!Dirty && RoleData.Values[4] - changeValue < 3000)//当前没脏洗澡后3,000分不显示过滤器
            {
                SetRoleDirty(false);
            }
            CheckDirtyEffect();
        }
    }

    private void SetRoleDirty(bool dirty)
    {
        var role = HomeSceneMgr.instance.RoleAnimModel.RoleModel;
        if (role != null)
        {
            SetRoleDirty(role, dirty);
        }
    }

    /// <summary>
    /// Applies to every shared material of the first skinned renderer under the model, not only
    /// slot 0.
    /// </summary>
    public void SetRoleDirty(Transform roleModel, bool dirty)
    {
        SkinnedMeshRenderer skin = roleModel.GetComponentInChildren<SkinnedMeshRenderer>();
        if (skin != null)
        {
            var materials = skin.sharedMaterials;
            for (int i = 0; i < materials.Length; i++)
            {
                SetMaterialDirtyTexture(materials[i], dirty);
            }
        }
    }

    /// <summary>
    /// The texture is loaded on each call. If it cannot be loaded, the material is left as it was
    /// when setting, while clearing always works.
    /// </summary>
    private void SetMaterialDirtyTexture(Material material, bool isSet)
    {
        if (isSet)
        {
            Texture2D dirty = Resources.Load<Texture2D>("Prefabs/Characters/Garfield/jiafeimao_zhang");
            if (dirty != null)
            {
                material.SetTexture("_MainTexBlend", dirty);
            }
        }
        else
        {
            material.SetTexture("_MainTexBlend", null);
        }
    }

    /// <summary>
    /// The stat properties share a 3000 threshold, except Fully at 10000 or more. Values indexes: 0
    /// Unhappy, 1 Hungry/Fully, 2 Uncomfort, 3 Sleepy, 4 Dirty.
    /// </summary>
    public bool Uncomfort
    {
        get { return RoleData.Values[2] < 3000; }
    }
    public bool Hungry
    {
        get { return RoleData.Values[1] < 3000; }
    }
    public bool Fully
    {
        get { return RoleData.Values[1] >= 10000; }
    }
    public bool Sleepy
    {
        get { return RoleData.Values[3] < 3000; }
    }
    public bool Sleeping
    {
        get { return RoleData.Sleeping; }
    }
    public bool Unhappy
    {
        get { return RoleData.Values[0] < 3000; }
    }
    public bool Dirty
    {
        get { return RoleData.Values[4] < 3000; }
    }

    /// <summary>
    /// The dirt effect uses a lower bound than the texture: it is shown below 1000, while the
    /// texture appears below 3000.
    /// </summary>
    private void CheckDirtyEffect()
    {
        var role = HomeSceneMgr.instance.RoleAnimModel.RoleModel;
        if (role != null)
        {
            if (RoleData.Values[4] < 1000)
            {
                EffectControl.Instance.CreateEffect(eEffectType.HomeRoleDirty, role);
            }
            else
            {
                EffectControl.Instance.RecycleEffect(eEffectType.HomeRoleDirty);
            }
        }
    }

    const int CHILLI_FOOD_ID = 60008;
    int m_eatChilliCount;
    int m_eatChilliTime;
    /// <summary>
    /// Chilli: a count that resets after 20 s is kept. Because the count is at least 1 after the
    /// increment, each chilli ends in a 50/50 choice between EatChilli and EatFood, and the counter
    /// resets. Random.Range(0, 2) with ints returns 0 or 1.
    /// </summary>
    public void PlayEatAnim(int itemId)
    {
        AudioManager.Instance.stopRoleVoice();
        if (itemId == CHILLI_FOOD_ID) //辣椒
        {
            int timeNow = (int)ServerTime.Instance.CurrentTimeStamp;
            if (m_eatChilliCount == 0 || timeNow > m_eatChilliTime + 20)
            {
                m_eatChilliCount = 0;
                m_eatChilliTime = timeNow;
            }
            m_eatChilliCount += 1;
            if (m_eatChilliCount >= 1)
            {
                int r = UnityEngine.Random.Range(0, 2);
                if (r == 0)
                {
                    PlaySpecialAnim("EatChilli");
                }
                else
                {
                    PlaySpecialAnim("EatFood");
                }
                m_eatChilliCount = 0;
                m_eatChilliTime = 0;
            }
        }
        else
        {
            m_eatChilliCount = 0;
            m_eatChilliTime = 0;

            // UnlikeFood is a ';'-separated list of item ids. A listed item plays EatBad with no
            // completion callback.
            ConfigElfInitData config = ConfigElfInitData.GetByKey(m_roleId);
            if (!string.IsNullOrEmpty(config.UnlikeFood))
            {
                int[] ids = Utils.ConvertStringArrayToIntArray(config.UnlikeFood.Split(';'));
                if (System.Array.IndexOf(ids, itemId) >= 0)
                {
                    PlaySpecialAnim("EatBad");
                    return;
                }
            }
            PlaySpecialAnim("EatFood", true, PlayEatFoodComplete);
        }
    }

    private void PlayEatFoodComplete()
    {
        // The guide step is advanced 1 s after the EatFood animation ends, and only while the home
        // guide is triggered.
        if (NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Home))
        {
            Invoke("MoveNextGuideStep", 1f);    
        }
    }

    private void MoveNextGuideStep()
    {
        // 2999 is just under the 3000 threshold, so Uncomfort becomes true for the next idle pick.
        RoleData.Values[2] = 2999;
        UIMgr.Get<HomeUI>(UIPage.HomeUI).ShowRoomItem(HOME_SCENE_TYPE.BATHROOM);
        NewGuideMgr.Instance.MoveNextStep();
    }

    /// <summary>
    /// Syncs the dirt texture and the dirt effect with the current clean stat.
    /// </summary>
    public void CheckRoleDirty()
    {
        SetRoleDirty(Dirty);
        CheckDirtyEffect();
    }

    //当前角色被销毁
    public void OnRoleDestroy()
    {
        // Recycles the effects this component may still own. The dirt effect is recycled whenever
        // Dirty is true, even if the value stayed at or above 1000 and no effect was created.
        if (m_hasUncomfortEffect)
        {
            EffectControl.Instance.RecycleEffect(eEffectType.HomeRoleUncomfort);
        }
        if(Dirty)
        {
            EffectControl.Instance.RecycleEffect(eEffectType.HomeRoleDirty);
        }
    }


    /// <summary>
    /// Priority: Sleeping first, then the stat tied to the current room, then NeedPee, then Hungry
    /// and Sleepy together (Hungry 7 times in 10, from r in 0–9), then Hungry, Sleepy, Unhappy, and
    /// HomeIdle last. Example: in the dining room, not hungry but Uncomfort gives NeedPee.
    /// </summary>
    protected virtual string GetIdleName()
    {
        if (Sleeping)
        {
            return HomeRoleAnimName.SLEEPING;
        }
        var sceneType = HomeSceneMgr.instance.CurSceneType;
        if(sceneType == HOME_SCENE_TYPE.LIVINGROOM)
        {
            if (Unhappy)
                return HomeRoleAnimName.UNHAPPY;
        }
        else if(sceneType == HOME_SCENE_TYPE.DININGROOM)
        {
            if (Hungry)
                return HomeRoleAnimName.HUNGRY;
        }
        else if(sceneType == HOME_SCENE_TYPE.BEDROOM)
        {
            if (Sleepy)
                return HomeRoleAnimName.SLEEPY;
        }
        if (Uncomfort)
            return HomeRoleAnimName.NEED_PEE;

        if (Hungry && Sleepy)
        {
            int r = Random.Range(0, 10);
            if (r < 7)
            {
                return HomeRoleAnimName.HUNGRY;
            }
            else
            {
                return HomeRoleAnimName.SLEEPY;
            }
        }
        if (Hungry)
            return HomeRoleAnimName.HUNGRY;
        if (Sleepy)
            return HomeRoleAnimName.SLEEPY;
        if (Unhappy)
            return HomeRoleAnimName.UNHAPPY;

        return HomeRoleAnimName.IDLE;
    }
}

/// <summary>
/// State names passed to Animator.Play/CrossFade, GetAnimTime and GetAnimName. They must match the
/// animator controller's state names.
/// </summary>
public class HomeRoleAnimName
{
    public const string IDLE = "HomeIdle";
    public const string IDLE2 = "HomeIdle2";
    public const string IDLE3 = "HomeIdle3";
    public const string IDLESay1 = "HomeIdleSay1";
    public const string IDLESay2 = "HomeIdleSay2";
    public const string IDLESay3 = "HomeIdleSay3";

    public const string CLICK_HEAD = "ClickHead";
    public const string CLICK_BELLY = "ClickBelly";
    public const string CLICK_FOOT = "ClickFoot";
    public const string CLICK_TAIL = "ClickTail";
    public const string CLICK_HEAD_FAINT = "ClickHeadFaint";
    public const string CLICK_ANYPART_GRASP = "ClickAnyPartGrasp";
    public const string CLICK_ANYPART_SCRATCH = "ClickAnyPartScratch";

    public const string TOUCH_HEAD_START = "TouchHeadStart";
    public const string TOUCH_HEAD_CONTINUE = "TouchHeadContinue";
    public const string TOUCH_HEAD_END = "TouchHeadEnd";

    public const string TOUCH_BELLY_START = "TouchBellyStart";
    public const string TOUCH_BELLY_CONTINUE = "TouchBellyContinue";
    public const string TOUCH_BELLY_END = "TouchBellyEnd";

    public const string NEED_PEE = "NeedPee";
    public const string NEED_PEE2 = "NeedPee2";
    public const string NEED_PEE3 = "NeedPee3";
    public const string HUNGRY = "Hungry";
    public const string SLEEPY = "Sleepy";
    public const string UNHAPPY = "Unhappy";
    public const string UNHAPPY2 = "Unhappy2";
    public const string UNHAPPYSAY1 = "UnhappySay1";

    public const string TURN_LEFT = "TurnLeft";
    public const string TURN_RIGHT = "TurnRight";
    public const string OPEN_MOUTH = "OpenMouth";   //伸嘴等着吃
    public const string EAT_FOOD = "EatFood"; //吃好的

    public const string EAT_CHILLI = "EatChilli"; //吃辣椒
    public const string EAT_BAD = "EatBad"; //吃腐烂

    public const string TOILET = "Toilet";
    public const string TOILET2 = "Toilet2";
    public const string TOILET3 = "Toilet3";
    public const string ASLEEP = "Asleep";  //转身
    public const string SLEEPING = "Sleeping";

    public const string BATHING = "Bathing"; //正在洗澡
    public const string WAKE = "Wake";
    public const string SHAKE = "Shake"; //抖动
    public const string BATH1 = "Bath1";
    public const string BATH2 = "Bath2";
    public const string BATH3 = "Bath3";
    public const string BATH_SOAP1 = "BathSoap1";
    public const string BATH_SOAP2 = "BathSoap2";
    public const string BATH_SOAP3 = "BathSoap3";
}

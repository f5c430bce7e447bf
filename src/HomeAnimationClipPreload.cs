/*
 * Preloads the home-scene animator. Awake creates an empty AnimatorOverrideController, LoadDateNew
 * requests the home controller, and that callback, on success, requests every clip from the
 * selected elf's animation folder. Each clip callback records the clip's length and name under its
 * state name and overrides that state with the clip. _preloadCount counts requests and _doneCount
 * counts finished callbacks.
 */
using UnityEngine;
using System.Collections.Generic;

public class HomeAnimationClipPreload : PreLoadBase {
    private static HomeAnimationClipPreload _instance;
    public Dictionary<string, float> animTimeList = new Dictionary<string, float>();
    public Dictionary<string, string> animNameList = new Dictionary<string, string>();
    public AnimatorOverrideController overrideController;

    private string animPath;
    private int clipCount = 0;

    public static HomeAnimationClipPreload Instance {
        get {
            return _instance;
        }
    }

    void Awake() {
        // The most recently awakened instance replaces any earlier one as Instance.
        _instance = this;
        overrideController = new AnimatorOverrideController();
    }

    public override void LoadDateNew() {
        LoadRuntimeAnimatorController();
    }

    void onLoadRuntimeAnimatorController(string path, object arg, Object asset) {
        _doneCount++;
        RuntimeAnimatorController controller = asset as RuntimeAnimatorController;
        if (controller != null) {
            // Setting the base controller first gives the override controller the clips that later
            // state-name keys refer to.
            overrideController.runtimeAnimatorController = controller;

            // Clip requests start only after the controller arrives, so a load that does not yield
            // a controller stops the chain here.
            LoadAnimations();
        }
    }

    void onLoadClip(string path, object arg, Object asset) {
        _doneCount++;
        AnimationClip clip = asset as AnimationClip;
        if (clip != null) {
            string name = arg as string;
            // If a state name is loaded twice, the first length and name are kept, while the
            // override below takes the latest clip.
            if (!animTimeList.ContainsKey(name)) {
                animTimeList.Add(name, clip.length);
            }
            if (!animNameList.ContainsKey(name)) {
                animNameList.Add(name, clip.name);
            }
            // The indexer key is read as the name of an original clip in the base controller, so
            // each state name passed to LoadAnim has to match one.
            overrideController[name] = clip;
        }
    }

    void LoadRuntimeAnimatorController() {
        // Assigned rather than incremented, so each new run starts from one pending request: the
        // controller.
        _preloadCount = 1;
        ResourceLoading.Instance.Load("Animation/HomeAnimatorController", onLoadRuntimeAnimatorController, null);
    }

    void LoadAnimations() {
        // The first actor row supplies the clip names; the selected elf's folder the clips.
        ConfigActorAnimation actor = ConfigActorAnimation.datas[0];
        // Clip names come from the first actor row, but the folder depends on the currently
        // selected elf.
        animPath = ConfigElfInitData.GetByKey(ElfMgr.ElfData.selectedElfId).AnimPath;
        clipCount = 0;

        LoadAnim("HomeIdle", actor.HomeIdle);
        LoadAnim("HomeIdle2", actor.HomeIdle2);
        LoadAnim("HomeIdle3", actor.HomeIdle3);
        LoadAnim("HomeIdleSay1", actor.HomeIdleSay1);
        LoadAnim("HomeIdleSay2", actor.HomeIdleSay2);
        LoadAnim("HomeIdleSay3", actor.HomeIdleSay3);

        LoadAnim("ClickHead", actor.ClickHead);
        LoadAnim("ClickBelly", actor.ClickBelly);
        LoadAnim("ClickFoot", actor.ClickFoot);
        LoadAnim("ClickTail", actor.ClickTail);
        LoadAnim("ClickHeadFaint", actor.ClickHeadFaint);
        LoadAnim("ClickAnyPartGrasp", actor.ClickAnyPartGrasp);
        LoadAnim("ClickAnyPartScratch", actor.ClickAnyPartScratch);

        LoadAnim("TouchHeadStart", actor.TouchHeadStart);
        LoadAnim("TouchHeadContinue", actor.TouchHeadContinue);
        LoadAnim("TouchHeadEnd", actor.TouchHeadEnd);

        LoadAnim("TouchBellyStart", actor.TouchBellyStart);
        LoadAnim("TouchBellyContinue", actor.TouchBellyContinue);
        LoadAnim("TouchBellyEnd", actor.TouchBellyEnd);

        LoadAnim("NeedPee", actor.NeedPee);
        LoadAnim("NeedPee2", actor.NeedPee2);
        LoadAnim("NeedPee3", actor.NeedPee3);

        LoadAnim("Hungry", actor.Hungry);
        LoadAnim("Sleepy", actor.Sleey);
        LoadAnim("Unhappy", actor.Unhappy);
        LoadAnim("Unhappy2", actor.Unhappy2);
        LoadAnim("UnhappySay1", actor.UnhappySay1);

        LoadAnim("TurnLeft", actor.TurnLeft);
        LoadAnim("TurnRight", actor.TurnRight);

        LoadAnim("OpenMouth", actor.OpenMouth);
        LoadAnim("EatFood", actor.EatFood);
        LoadAnim("EatChilli", actor.EatChilli);
        LoadAnim("EatBad", actor.EatBad);

        LoadAnim("Toilet", actor.Toilet);
        LoadAnim("Bathing", actor.Bathing);
        LoadAnim("Toilet2", actor.Toilet2);
        LoadAnim("Toilet3", actor.Toilet3);

        LoadAnim("Shake", actor.Shake);

        LoadAnim("Asleep", actor.Asleep);
        LoadAnim("Sleeping", actor.Sleeping);
        LoadAnim("Wake", actor.Wake);

        LoadAnim("Bath1", actor.Bath1);
        LoadAnim("Bath2", actor.Bath2);
        LoadAnim("Bath3", actor.Bath3);

        LoadAnim("BathSoap1", actor.BathSoap1);
        LoadAnim("BathSoap2", actor.BathSoap2);
        LoadAnim("BathSoap3", actor.BathSoap3);

        // All 47 LoadAnim calls above have run by this point, so the total becomes 1 + 47 = 48.
        _preloadCount += clipCount;
    }

    void LoadAnim(string stateName, string animName) {
        clipCount++;
        // The state name rides along as the load argument and comes back to onLoadClip as its key.
        ResourceLoading.Instance.Load(animPath + "/" + animName, onLoadClip, stateName);
    }

}

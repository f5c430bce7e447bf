/*
 * Places the active pet relative to the player and the home scene, and builds pet model instances
 * from config data. A lazily created singleton caches a description string for each PetPosture
 * value. SetPetScene reparents the pet and picks a run or idle pose, transform and clickability.
 * SetPetLocation restarts a short coroutine that slides the pet to the side of the track the
 * player is on. Both placement methods return early while PetManager.Instance.Pet is null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PetControl
{

    private static PetControl instance = null;

    public Vector3 petRunRight = new Vector3(0.4f, 0.509091f, 0.2545455f);
    public Vector3 petRunLeft = new Vector3(-0.4f, 0.509091f, 0.2545455f);

    Dictionary<PetPosture, string> petPosture;

    /// <summary>
    /// The first access creates the instance and fills the posture table, so GetPetPostrueName
    /// works on any instance obtained here.
    /// </summary>
    public static PetControl Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PetControl();
                instance.InitData();
            }
            return instance;
        }
    }

    void InitData()
    {
        // Each PetPosture value is stored with its enum description, so every defined posture can
        // be looked up.
        petPosture = new Dictionary<PetPosture, string>();
        var values = System.Enum.GetValues(typeof(PetPosture));
        foreach (var posture in values)
        {
            var r = UIMgr.GetEnumDes((System.Enum)posture);
            petPosture.Add((PetPosture)posture, r);
        }
    }

    eTrack_X_State x_PState;

    // 宠物场景
    internal void SetPetScene(Transform mParnt, PetScene petScene)
    {
        if (null == PetManager.Instance.Pet)
        {
            return;
        }
        // Movement is stopped before the transform is overwritten, so the new placement is not
        // moved again.
        PetManager.Instance.Pet.CloseMove();
        PetManager.Instance.Pet.transform.parent = mParnt;
        var t_Pet = PetManager.Instance.Pet.transform;
        // PetScene.Run gives a running, non-clickable pet at a larger scale; any other scene gives
        // an idle, clickable pet at scale 1.2.
        if (petScene == PetScene.Run)
        {
            PetManager.Instance.Pet.PetPosture = PetPosture.Run_1;
            PetManager.Instance.Pet.SetCanClick = false;
            t_Pet.localPosition = new Vector3(0.5727277f, 0.509091f, 0.2545455f);
            t_Pet.localEulerAngles = Vector3.zero;
            t_Pet.localScale = Vector3.one * 1.5272723f;
        }
        else
        {
            PetManager.Instance.Pet.PetPosture = PetPosture.Idle;
            t_Pet.localPosition = new Vector3(0.5f, 0.51f, 0.25f);
            t_Pet.localEulerAngles = Vector3.zero;
            t_Pet.localScale = Vector3.one * 1.2f;
            PetManager.Instance.Pet.SetCanClick = true;
        }
        // The shadow projector's command buffer is rebuilt after reparenting, so the shadow
        // follows the pet's new parent.
        var drawTargetObject = mParnt.GetComponentInChildren<DynamicShadowProjector.DrawTargetObject>();
        if (null != drawTargetObject)
        {
            drawTargetObject.UpdateCommandBuffer();
        }

    }

    internal string GetPetPostrueName(PetPosture postrue)
    {
        return petPosture[postrue];
    }

    IEnumerator moveIe;

    // 宠物位置
    internal void SetPetLocation(bool isLeft)
    {
        // While the Max guide type is triggered, pet placement requests are ignored.
        if (NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Max))
            return;
        
        if (!PetManager.Instance.IsInitOK() || PetManager.Instance.Pet == null)
        {
            return;
        }
        // Any earlier move coroutine is stopped first, so only the latest request moves the pet.
        if (moveIe != null)
        {
            PetManager.Instance.Pet.StopCoroutine(moveIe);
        }
        moveIe = CreatePetMove();
        PetManager.Instance.Pet.StartCoroutine(moveIe);
        
    }

    IEnumerator CreatePetMove()
    {
        // The player's side is read after the 0.2 second delay, not when the request was made.
        yield return new WaitForSeconds(0.2f);
        var vPlayer = PlayerController.Instance.transform.localPosition;
        var to = Vector3.zero;
        // A negative x puts the pet at petRunLeft; zero or more puts it at petRunRight.
        if (vPlayer.x < 0f)
        {
            to = petRunLeft;
        }
        else
        {
            to = petRunRight;
        }
        var t_Pet = PetManager.Instance.Pet.transform;
        // SetMove is skipped when the pet already stands at the target, taking 0.3 seconds
        // otherwise.
        if (t_Pet.localPosition != to)
        {
            var vform = t_Pet.localPosition;
            PetManager.Instance.Pet.SetMove(vform, to, 0.3f);
        }
    }

    internal void SetPetLocation(eTrack_X_State x_state)
    {
    }

    internal GameObject CreatePetById(int petId, Transform mParnt)
    {
        var pet = ConfigPet.GetByKey(petId);
        return CreatePetByData(pet, mParnt);
    }

    internal GameObject CreatePetByData(ConfigPet pet, Transform mParnt)
    {

        // Returns null when nothing loads from the model path; otherwise the instance sits at the
        // parent's origin with unit scale.
        var petAvator = Resources.Load(pet.Model);
        if (null != petAvator)
        {
            var target = Object.Instantiate(petAvator) as GameObject;
            target.transform.parent = mParnt;
            target.transform.localPosition = Vector3.zero;
            target.transform.localScale = Vector3.one;
            target.transform.localEulerAngles = Vector3.zero;
            // The instance takes the parent's layer, so cameras that cull by layer treat it like
            // the parent.
            target.layer = mParnt.gameObject.layer;
            return target;
        }
        return null;
    }

    public PetPosture RandRunPosture
    {
        get
        {
            // The integer Random.Range excludes its upper bound, so the result is 1 or 2, giving
            // each run posture a half chance.
            var isOne = Random.Range(1, 3) == 1 ? true : false;
            if (isOne)
            {
                return PetPosture.Run_1;
            }
            else
            {
                return PetPosture.Run_2;
            }
        }
    }

    public int RandRunPostureTime
    {
        get
        {
            // Returns a whole number from 5 to 9, since the upper bound 10 is excluded.
            return Random.Range(5, 10);
        }
    }

}

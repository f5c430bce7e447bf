/*
 * Moves this object toward the player each frame, copies the player's rotation, and creates,
 * shows, hides and animates an elf object under a root transform. ShowElf creates the elf on its
 * first call. HideElf and the animation methods do nothing until that has happened.
 */
using UnityEngine;

public class ElfControl : MonoBehaviour
{

    public const string PATH_ELF = "Prefabs/Elf/";

    public Transform mPlayer;
    public Transform mElfRoot;
    public GameObject mElfObj;
    public bool mIsFollow = true;
    public float mFollowSpeed;
    private Transform currTransform;
    private Transform playerTransform;
    private int currShowElfId;

    void Start()
    {
        // Caches both transforms, so mPlayer must be assigned before Start runs.
        currTransform = transform;
        playerTransform = mPlayer.transform;
    }

    void Update()
    {
        if (mIsFollow == false)
        {
            return;
        }
        Vector3 dstPos = playerTransform.localPosition;
        Vector3 currPos = currTransform.localPosition;
        // The blend factor is mFollowSpeed times frame time. For example, 5 × 0.02 = 0.1 closes a
        // tenth of the remaining gap each frame. Lerp clamps the factor, so products of 1 or more
        // snap straight to the player.
        currPos = Vector3.Lerp(currPos, dstPos, mFollowSpeed * Time.deltaTime);
        currTransform.localPosition = currPos;
        currTransform.localRotation = playerTransform.localRotation;
    }

    public void ShowElf()
    {
        if(mElfObj == null)
        {
            currShowElfId = 0;
            mElfObj = getElfObjByID(currShowElfId);
        }
        mElfObj.SetActive(true);
    }

    private GameObject getElfObjByID(int elfID)
    {
        string path = PATH_ELF + "MiRuiSi@Fly";
        GameObject currObj = Instantiate(Resources.Load(path)) as GameObject;
        Transform currT = currObj.transform;
        // Parenting and then resetting the local values places the elf at mElfRoot's origin with
        // that root's orientation and scale.
        currT.parent = mElfRoot;
        currT.localPosition = Vector3.zero;
        currT.localRotation = Quaternion.identity;
        currT.localScale = Vector3.one;
        return currObj;
    }

    public void HideElf()
    {
        if (mElfObj != null)
        {
            mElfObj.SetActive(false);
        }
    }

    public void stopAnim()
    {
        if (mElfObj == null)
            return;
        Animation currAni = mElfObj.GetComponent<Animation>();
        currAni.Stop();
    }

    public void playAnim()
    {
        if (mElfObj == null)
            return;
        Animation currAni = mElfObj.GetComponent<Animation>();
        currAni.Play();
    }

}

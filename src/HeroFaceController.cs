/*
 * Passes face-change requests to the FaceMaterialMgr on a child named Face, which Awake looks up
 * when none is assigned in the Inspector.
 */
using UnityEngine;

[ExecuteInEditMode]
public class HeroFaceController : MonoBehaviour
{
    [SerializeField]
    private FaceMaterialMgr mFaceObj;

    void Awake()
    {
        if (mFaceObj == null)
        {
            mFaceObj = transform.FindChild("Face").GetComponent<FaceMaterialMgr>();
        }
    }


    //change the head.
    public void OnChangeFace(string faceName)
    {
        mFaceObj.SetCurFaceName(faceName);
    }

}

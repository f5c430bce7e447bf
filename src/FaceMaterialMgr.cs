/*
 * Shows one face sprite from a UI atlas on a head mesh. Awake binds the atlas texture to the
 * renderer's shared material and caches the texture size, and SetCurFaceName then writes the
 * chosen sprite's normalized rectangle into the material. Awake must run first, because
 * SetCurFaceName reads the cached material and size.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FaceMaterialMgr : MonoBehaviour     
{
    [SerializeField]
    private UIAtlas mAtlas;

    private string currentSptName;

    //shared Material of head.
    private Material mainMaterial;
    //main texture width aand height
    private Vector2 mRectMainTexture;

    void Awake()
    {
        if (mAtlas == null)
        {
            mAtlas = Resources.Load<UIAtlas>("Atlases/FaceAtlas/FaceAtlas");
        }
        //get main shared material and atlas texture.
        mainMaterial = GetComponent<SkinnedMeshRenderer>().sharedMaterial;
        Texture maintext = mAtlas.spriteMaterial.mainTexture;
        mainMaterial.SetTexture("_MainTex",maintext);
        mRectMainTexture = new Vector2(maintext.width, maintext.height);
    }

    //change Face.
    public void SetCurFaceName(string faceName)
    {
        if (string.IsNullOrEmpty(faceName) || faceName == currentSptName)
            return;

        //spr data.
        UISpriteData sprData = mAtlas.GetSprite(faceName);
        if (sprData == null)
            return;

        //get face sprite pos from atlas textrue.
        float faceSptPos_X = sprData.x * 1.0f / mRectMainTexture.x;
        // Atlas sprite y is measured from the top and UV y from the bottom, so it is flipped. With
        // a 1024x1024 texture and a sprite at x=256, y=0, 128x128, this gives pos (0.25, 0.875)
        // and size (0.125, 0.125).
        float faceSptPos_Y = (mRectMainTexture.y - sprData.y - sprData.height) * 1.0f / mRectMainTexture.y;
        float faceSptSize_X = sprData.width * 1.0f / mRectMainTexture.x;
        float faceSptSize_Y = sprData.height * 1.0f / mRectMainTexture.y;

        mainMaterial.SetVector("_spritePos", new Vector4(faceSptPos_X, faceSptPos_Y, faceSptSize_X, faceSptSize_Y));
        currentSptName = faceName;
    }
}

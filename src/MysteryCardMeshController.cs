/*
 * Points a card mesh's material at one sprite inside a UI atlas texture by writing the sprite's UV
 * offset and scale into the shader vector _spritePos. Awake caches the material and the atlas
 * texture size and then selects the default card face. SetCurFaceName divides by that cached size,
 * so it depends on Awake having run.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
[ExecuteInEditMode]
public class MysteryCardMeshController : MonoBehaviour
{
    private const string CARD_SPRITE_NAME = "Handbook_card_normal";

    [SerializeField]
    private UIAtlas mAtlas;

    private Material mainMaterial;

    private Vector2 mRectMainTexture;

    private void Awake()
    {
        // sharedMaterial is edited directly, so every renderer using this material shows the same
        // face.
        mainMaterial = GetComponent<Renderer>().sharedMaterial;
        Texture tex = mAtlas.spriteMaterial.mainTexture;
        mRectMainTexture = new Vector2(tex.width, tex.height);
        SetCurFaceName(CARD_SPRITE_NAME);
    }

    public void SetCurFaceName(string faceName)
    {
        var spData = mAtlas.GetSprite(faceName);
        if (spData == null) return;
        float movePosU = (float)((float)spData.x / (float)mRectMainTexture.x);
        // Atlas rects count y from the top and UV v counts from the bottom, so the offset is taken
        // from the sprite's lower edge: on a 1024-high texture, y 100 and height 200 give (1024 -
        // 100 - 200) / 1024 ≈ 0.707.
        float movePosV = (mRectMainTexture.y - spData.y - spData.height) / mRectMainTexture.y;
        float scaleU = (float)((float)spData.width / (float)mRectMainTexture.x);
        float scaleV = (float)((float)spData.height / (float)mRectMainTexture.y);
        mainMaterial.SetVector("_spritePos", new Vector4(movePosU, movePosV, scaleU, scaleV));
    }
}

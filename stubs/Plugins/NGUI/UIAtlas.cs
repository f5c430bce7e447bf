// Stand-in for the NGUI plug-in: UIAtlas, a material and the named rectangles (UISpriteData) of
// the sprites packed into its texture.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class UISpriteData
{
    public string name = "Sprite";
    public int x;
    public int y;
    public int width;
    public int height;
}

public class UIAtlas : MonoBehaviour
{
    [SerializeField] Material material;
    [SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();

    public Material spriteMaterial
    {
        get { return material; }
        set { material = value; }
    }

    // The sprite of that name, or null when the atlas has none.
    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name) || mSprites == null) return null;
        foreach (UISpriteData s in mSprites)
            if (s != null && s.name == name) return s;
        return null;
    }
}

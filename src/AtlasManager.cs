/*
 * Puts item icons on sprites. An item's icon is the sprite named by its ConfigItem.ItemIcon, in
 * the item atlas ("ItemAtlas") or the newer one ("NewItemAtlas"); SetIcon names atlas and sprite
 * directly. Atlases load from Resources/Atlases/<name>/<name> on first use and are kept; with
 * makePixelPerfect the sprite takes the size the atlas gives that sprite. An unknown item leaves
 * the sprite blank.
 */
using System.Collections.Generic;
using UnityEngine;

public class AtlasManager
{
    public static readonly AtlasManager s_Instance = new AtlasManager();

    private const string ITEM_ATLAS = "ItemAtlas";
    private const string NEW_ITEM_ATLAS = "NewItemAtlas";

    private readonly Dictionary<string, UIAtlas> m_atlases = new Dictionary<string, UIAtlas>();

    public void SetItemIconById(int itemId, UISprite sprite, bool makePixelPerfect = true)
    {
        SetIcon(ITEM_ATLAS, GetItemIcon(itemId), sprite, makePixelPerfect);
    }

    public void SetNewItemIconById(int itemId, UISprite sprite, bool makePixelPerfect = true)
    {
        SetIcon(NEW_ITEM_ATLAS, GetItemIcon(itemId), sprite, makePixelPerfect);
    }

    public void SetIcon(string atlasName, string spriteName, UISprite sprite, bool makePixelPerfect = true)
    {
        if (sprite == null)
        {
            return;
        }
        sprite.spriteName = spriteName ?? string.Empty;
        if (!makePixelPerfect || string.IsNullOrEmpty(spriteName))
        {
            return;
        }

        UIAtlas atlas = GetAtlas(atlasName);
        UISpriteData data = atlas != null ? atlas.GetSprite(spriteName) : null;
        if (data != null)
        {
            sprite.SetDimensions(data.width, data.height);
        }
    }

    private static string GetItemIcon(int itemId)
    {
        ConfigItem item = ConfigItem.GetByKey(itemId);
        if (item == null)
        {
            Debug.LogWarning("AtlasManager: no item " + itemId);
            return string.Empty;
        }
        return item.ItemIcon;
    }

    private UIAtlas GetAtlas(string atlasName)
    {
        UIAtlas atlas;
        if (!m_atlases.TryGetValue(atlasName, out atlas))
        {
            atlas = Resources.Load<UIAtlas>("Atlases/" + atlasName + "/" + atlasName);
            m_atlases[atlasName] = atlas;
        }
        return atlas;
    }
}

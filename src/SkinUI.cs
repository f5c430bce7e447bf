/*
 * Full outfit detail window on BaseUI: it shows the outfit's item icon, name, description, active
 * skill and up to four bonus values, with the visible bonuses in one row. Return and escape close
 * it without reopening the previous window.
 */
using UnityEngine;

public class SkinUI : BaseUI {

    public UISprite skinIcon;
    public UILabel skinName;
    public UILabel skinInfo;
    public SkinProGroup[] skinProGroups;

    public ElfSkillGroup elfSkillGroups;

    private int skinId;

    public void Open(int skinId)
    {
        // UpdateUI reads skinId, so the id has to be set before the window refreshes.
        this.skinId = skinId;
        Open();
    }

    public override void UpdateUI()
    {
        ConfigElfSkin skin = ConfigElfSkin.GetByKey(skinId);
        ConfigItem item = ConfigItem.GetByKey(skin.ItemID);

        AtlasManager.s_Instance.SetItemIconById(skin.ItemID, skinIcon);
        skinName.text = skin.SkinName;
        skinInfo.text = skin.Describe;

        ConfigSkill skill = ConfigSkill.GetByKey(skin.ActiveSkillId);
        elfSkillGroups.SetValue(skill.IconId, skill.SkillName, skill.SkillDescribe);

        // Rows are hidden first so bonuses from an earlier outfit do not stay visible; the indexes
        // assume four groups.
        skinProGroups[0].gameObject.SetActive(false);
        skinProGroups[1].gameObject.SetActive(false);
        skinProGroups[2].gameObject.SetActive(false);
        skinProGroups[3].gameObject.SetActive(false);
        UpdatePro(skin);
        int num = 0;
        for (int i = 0; i < skinProGroups.Length; i++)
        {
            SkinProGroup one = skinProGroups[i];
            if (one.gameObject.activeSelf)
            {
                Vector3 pos = one.transform.localPosition;
                // Visible rows line up left to right 200 apart from x = -152: -152, 48, 248, 448.
                pos.x = num * 200 - 152;
                num++;
                one.transform.localPosition = pos;
            }
        }



    }

    void UpdatePro(ConfigElfSkin skin)
    {
        // Coin and ScoreEx are fractions shown as percentages (0.25 gives +25%); AttackEx and HPEx
        // are shown unscaled.
        if (skin.Coin > 0)
        {
            skinProGroups[0].SetValue("+" + skin.Coin * 100 + "%");
            skinProGroups[0].gameObject.SetActive(true);
        }

        if (skin.ScoreEx > 0)
        {
            skinProGroups[1].SetValue("+" + skin.ScoreEx * 100 + "%");
            skinProGroups[1].gameObject.SetActive(true);
        }

        if (skin.AttackEx > 0)
        {
            skinProGroups[2].SetValue("+" + skin.AttackEx + "");
            skinProGroups[2].gameObject.SetActive(true);
        }

        if (skin.HPEx > 0)
        {
            skinProGroups[3].SetValue("+" + skin.HPEx + "");
            skinProGroups[3].gameObject.SetActive(true);
        }
    }

    public void OnClickReturn()
    {
        CloseAndNoOpenPreWind();
    }

    public override void OnEscape()
    {
        OnClickReturn();
    }
}

/*
 * Compact outfit summary: SetValue stores an outfit id and refreshes the skill icon, the damage
 * text and up to four bonus rows. Only bonuses above zero are shown, stacked with no gaps.
 */
using UnityEngine;

public class SkinMiniUI : MonoBehaviour {

    public SkinProGroup[] skinProGroups;
    public UISprite icon;
    public UILabel detailLabel;

    private int skinId;
    public TweenPosition tween;

    public void SetValue(int skinId)
    {
        this.skinId = skinId;
        UpdateUI();
    }

    void UpdateUI()
    {
        ConfigElfSkin skin = ConfigElfSkin.GetByKey(skinId);
        // A zero IntroductionOrNot hides the panel, but the fields below are still filled;
        // otherwise the slide-in tween restarts from its start.
        if (skin.IntroductionOrNot == 0)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            tween.ResetToBeginning();
            tween.PlayForward();
        }

        ConfigItem item = ConfigItem.GetByKey(skin.ItemID);
        ConfigSkill skill = ConfigSkill.GetByKey(skin.ActiveSkillId);
        icon.spriteName = skill.IconId;
        // SkillNum is scaled to a percentage, so 1.5 shows as 150%.
        detailLabel.text = "伤害 " + skill.SkillNum * 100 + "%";

        // All four rows are hidden before UpdatePro shows the bonuses above zero; the indexes
        // assume at least four groups.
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
                // Visible rows stack downward 57 apart from y = 95: 95, 38, -19, -76.
                pos.y = 95 - num * 57;
                num++;
                one.transform.localPosition = pos;
            }
        }



    }

    void UpdatePro(ConfigElfSkin skin)
    {
        if (skin.Coin > 0)
        {
            // Coin and ScoreEx print as percentages (0.2 becomes +20%); AttackEx and HPEx print as
            // raw numbers.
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

}

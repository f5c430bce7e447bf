/*
 * The main page: the player's currencies and name, and the buttons that open the other windows.
 * It refreshes whenever it opens.
 */
using UnityEngine;

public class MainPage : BaseUI
{
    [SerializeField]
    private UILabel m_beanLabel;
    [SerializeField]
    private UILabel m_diamondLabel;
    [SerializeField]
    private UILabel m_nameLabel;

    public override void UpdateUI()
    {
        m_beanLabel.text = GDM.GameData.BeanNum.ToString();
        m_diamondLabel.text = GDM.GameData.DiamondNum.ToString();
        m_nameLabel.text = GDM.GameData.NickName;
    }
}

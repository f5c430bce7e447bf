/*
 * The home's book, opened from the living room: one ConfigHomeBook text, drawn by its weight each
 * time the book opens.
 */
using System.Collections.Generic;
using UnityEngine;

public class HomeBookUI : BaseUI
{
    [SerializeField]
    private UILabel m_contentLabel;

    public override void UpdateUI()
    {
        ConfigHomeBook book = RandomUtil.GetOneRandomItem(new List<ConfigHomeBook>(ConfigHomeBook.datas));
        if (book != null)
        {
            m_contentLabel.text = book.Content;
        }
    }

    private void OnClickClose()
    {
        Close();
    }
}

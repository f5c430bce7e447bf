/*
 * The home's book, opened from the living room: one ConfigHomeBook text, drawn by its weight each
 * time the book opens.
 */
using UnityEngine;

public class HomeBookUI : BaseUI
{
    [SerializeField]
    private UILabel m_contentLabel;

    public override void UpdateUI()
    {
        ConfigHomeBook[] books = ConfigHomeBook.datas;
        int total = 0;
        for (int i = 0; i < books.Length; i++)
        {
            total += Mathf.Max(0, books[i].Weight);
        }

        int r = Random.Range(0, total);
        for (int i = 0; i < books.Length; i++)
        {
            int weight = Mathf.Max(0, books[i].Weight);
            if (r < weight)
            {
                m_contentLabel.text = books[i].Content;
                return;
            }
            r -= weight;
        }
    }

    private void OnClickClose()
    {
        Close();
    }
}

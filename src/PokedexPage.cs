/*
 * The album window: a row per ConfigElfhandbook card with its icon, name and pieces, and marks for
 * a locked and an active card. An unlocked card that is full can be activated; one that is not
 * yet full can be filled for diamonds. The row buttons find their card by the row's name.
 */
using UnityEngine;

public class PokedexPage : BaseUI
{
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private GameObject m_rowTemp;

    public override void Open()
    {
        PokedexMgr.CheckPokexData();
        base.Open();
    }

    public override void UpdateUI()
    {
        if (m_grid.transform.childCount == 0)
        {
            for (int i = 0; i < ConfigElfhandbook.datas.Length; i++)
            {
                GameObject row = NGUITools.AddChild(m_grid.gameObject, m_rowTemp);
                row.name = ConfigElfhandbook.datas[i].ElfhandbookID.ToString();
                row.SetActive(true);
            }
            m_grid.Reposition();
        }
        for (int i = 0; i < ConfigElfhandbook.datas.Length; i++)
        {
            ConfigElfhandbook card = ConfigElfhandbook.datas[i];
            Transform row = m_grid.transform.Find(card.ElfhandbookID.ToString());
            int id = card.ElfhandbookID;
            bool locked = PokedexMgr.IsLock(id);
            bool active = PokedexMgr.IsActive(id);
            bool full = PokedexMgr.IsFull(id);
            row.Find("Icon").GetComponent<UISprite>().spriteName = card.HandbookIcon;
            row.Find("Name").GetComponent<UILabel>().text = card.ElfhandbookName;
            row.Find("Piece").GetComponent<UILabel>().text = PokedexMgr.CountPiece(id) + "/" + card.PieceNum;
            row.Find("Lock").gameObject.SetActive(locked);
            row.Find("Active").gameObject.SetActive(active);
            row.Find("ActiveBtn").gameObject.SetActive(!locked && !active && full);
            row.Find("FillBtn").gameObject.SetActive(!locked && !active && !full);
        }
    }

    public void OnClickActive(GameObject btn)
    {
        PokedexMgr.Active(int.Parse(btn.transform.parent.name));
        UpdateUI();
    }

    public void OnClickFillAll(GameObject btn)
    {
        PokedexMgr.AddAllPiece(int.Parse(btn.transform.parent.name), result => UpdateUI());
    }

    public void OnClickClose()
    {
        Close();
    }
}

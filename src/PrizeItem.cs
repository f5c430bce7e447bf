/*
 * One prize icon in an EmailItem's grid: Setup shows a RecvEmailData's count and sets the icon
 * from its prize id, and CloseSelf only hides the object.
 */
using UnityEngine;

public class PrizeItem : MonoBehaviour, IUtilityItem
{
    #region Fields
    [SerializeField]
    UILabel mPrizeCountLab;
    [SerializeField]
    UISprite mIconSpr;
    #endregion

    #region Interface
    public void Setup<D>(D data)
    {
        RecvEmailData oneRecvData = data as RecvEmailData;

        mPrizeCountLab.text = oneRecvData.prize_count + string.Empty;
        AtlasManager.s_Instance.SetItemIconById(oneRecvData.prize_id, mIconSpr);
    }

    public void CloseSelf()
    {
        this.gameObject.SetActive(false);
    }
    #endregion
    }

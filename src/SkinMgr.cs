/*
 * Lists one character's outfits as buttons, sells the selected outfit, and puts the current
 * outfit's materials on a character model. UpdateUI rebuilds the button column from the
 * ConfigElfSkin rows for that character. OnClickBuySkin works on whichever outfit elfUI shows and
 * picks a product path or an item-cost path from the outfit item's ItemValue. Both paths ask for
 * confirmation only when PushGiftManager says so, and both refresh the view through
 * elfUI.OnClickSkinBtnForId on success. SkinData holds the body and face renderers that the static
 * SetSkin looks for under the model.
 */
using UnityEngine;
using System;

public class SkinData : MonoBehaviour
{
    public SkinnedMeshRenderer face;
    public SkinnedMeshRenderer skin;
    public GameObject effect;
}
public class SkinMgr : MonoBehaviour {
    public GameObject root;
    public GameObject btnTemp;

    public ElfUI elfUI;

    /// <summary>
    /// Outfit being bought; the purchase callbacks read this field when they run, not when the
    /// click happened, so it must still name the same outfit then.
    /// </summary>
    private ConfigElfSkin buySkin;
    private int elfId;

    public void UpdateUI(ConfigElfInitData data)
    {
        // Old buttons go first, so a locked character ends with an empty column.
        clear();
        elfId = data.ElfId;
        if (!ElfMgr.IsUnLock(data.ElfId)) return;
        ElfData.ElfStatus elfStatus = ElfMgr.GetElfStatus(data.ElfId);
        int index = 0;
        for (int i = 0; i < ConfigElfSkin.datas.Length; i++)
        {
            ConfigElfSkin one = ConfigElfSkin.datas[i];
            if (one.ElfID != data.ElfId) continue;

            // index counts only matching outfits, so the buttons pack with no gaps: the third
            // match sits at y = -160.
            CreateOneBtn(index, one);
            index++;
        }
    }

    void CreateOneBtn(int index,ConfigElfSkin skin)
    {
        GameObject btn = NGUITools.AddChild(root, btnTemp);
        btn.SetActive(true);
        btn.name = skin.SkinID.ToString();
        btn.transform.localPosition = new Vector3(0, -index * 80, 0);

        // The outfit elfUI is showing is drawn at 1.2 times size; every other button is reset to
        // normal scale.
        if (elfUI.cursorShowElfSkinId == skin.SkinID)
        {
            btn.transform.localScale = Vector3.one * 1.2f;
        }
        else
        {
            btn.transform.localScale = Vector3.one;
        }
        

        UISprite icon = btn.GetComponentInChildren<UISprite>();
        if (null != icon)
        {
            ConfigItem item = ConfigItem.GetByKey(skin.ItemID);
            icon.spriteName = item.ItemIcon;
        }
    }


    public void OnClickBuySkin()
    {
        int curSkinId = elfUI.cursorShowElfSkinId;
        buySkin = ConfigElfSkin.GetByKey(curSkinId);
        ConfigItem item = ConfigItem.GetByKey(buySkin.ItemID);
        int priceType = item.ItemValue;
        // ItemValue 13001 takes the product path through ThirdPaymentMgr; any other value is used
        // as the item id of the cost, with ItemDistance as the amount.
        if (priceType == 13001)   
        {
            // Here ItemDistance is read as a ConfigProductInfo key; with no matching product the
            // click only logs an error.
            ConfigProductInfo kSkinProductInfo = ConfigProductInfo.GetByKey(item.ItemDistance);
            if (kSkinProductInfo == null)
            {
                GlobalConfig.MyDebugLog("There is not productInfo for skin id is " + curSkinId, Log_Type.Error);
                return;
            }
            Action<bool> OnBuySuccess = obj =>
            {
                if (obj)
                {
                    // Grants the first table row with the same ProductId, which need not be the
                    // kSkinProductInfo row.
                    for (int j = 0; j < ConfigProductInfo.datas.Length; j++)
                    {
                        ConfigProductInfo kProductInfo = ConfigProductInfo.datas[j];
                        if (kProductInfo.ProductId == kSkinProductInfo.ProductId)
                        {
                            PlayerItemManager.AddItemsByProductInfo(kProductInfo, FlowReason.BuyElfSkin);
                            break;
                        }
                    }
                    elfUI.OnClickSkinBtnForId(buySkin.SkinID);
                }
            };
            Action<bool> makeSureCallback = delegate (bool result)
            {
                if (result)
                {
                    string message = kSkinProductInfo.ProductId;
                    ThirdPaymentMgr.PurchaseProduct(kSkinProductInfo, OnBuySuccess);
                }
            };

            // When no dialog is needed the purchase starts at once, as if the player had
            // confirmed.
            bool needShowConfirmDialog = PushGiftManager.Instance.ShouldShowConfirmDialogByProductId(kSkinProductInfo.CostID);
            if (needShowConfirmDialog)
            {

                UIMgr.Get<NotEnoughDialogMgr>(UIPage.NotEnoughDialogPage).OpenDialog(kSkinProductInfo.CostPrice.ToString(), "购买" + kSkinProductInfo.CostName + "?", "消费提示", "购买", "取消", makeSureCallback);
            }
            else
            {
                makeSureCallback(true);
            }
            // The tracking event is sent whenever this path runs, before the player answers and
            // whatever the payment result is.
            DsTrack.MyCustomEventFlow("" + 119, "" + (int)COMMERCIAL_BUY_SCENE.Skin_Page, "" + kSkinProductInfo.CostID, "" + kSkinProductInfo.CostPrice);
        }
        else
        {
            Action<bool> OnBuySuccess = (obj) =>
            {
                if (obj)
                {
                    ElfMgr.UnLockSkin(elfId, buySkin.SkinID);
                    elfUI.OnClickSkinBtnForId(buySkin.SkinID);
                }
            };

            int price = item.ItemDistance;
            Action<bool> makeSureCallback = delegate (bool result)
            {
                if (result)
                {
                    // OnBuySuccess is passed to MinusItem, so the outfit is unlocked only when
                    // that call reports success.
                    PlayerItemManager.MinusItem(priceType, price, true, false, FlowReason.BuyElfSkin, OnBuySuccess, COMMERCIAL_BUY_SCENE.Buy_Skin_Not_Enough);
                }
            };
            ConfigItem needMinusItem = ConfigItem.GetByKey(priceType);
            bool needShowConfirmDialog = PushGiftManager.Instance.ShouldShowConfirmDialogByProductId(needMinusItem.ItemId);
            if (needShowConfirmDialog)
            {
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenYesNo("是否确认要花费" + price + needMinusItem.ItemName + "购买" + buySkin.SkinName + "吗？",
                                                                        string.Empty,
                                                                        "是",
                                                                        "否",
                                                                        makeSureCallback);
            }
            else
            {
                makeSureCallback(true);
            }
        }
    }

    void clear()
    {
        // Destroy is deferred to the end of the frame, so childCount does not shrink during the
        // loop and every child is visited.
        for (int i = 0; i < root.transform.childCount; i++)
        {
            Destroy(root.transform.GetChild(i).gameObject);
        }
    }

    public static void SetSkin(GameObject elf, int elfId)
    {

    }
    public static void SetSkin(GameObject elf, int elfId, int skinId)
    {

    }
    public static void SetSkin(GameObject elf)
    {
        SkinData skinData = elf.GetComponentInChildren<SkinData>();
        // With no argument GetElfStatus gives the selected character, so the model is dressed in
        // that character's current outfit.
        ElfData.ElfStatus status = ElfMgr.GetElfStatus();      //返回选中英雄状态

        ConfigElfSkin skin = ConfigElfSkin.GetByKey(status.curSkin);        //返回ConfigElfSkin 类变量

        Material skinMtl = Resources.Load(skin.SkinPath) as Material;       //返回材质
        Material faceMtl = Resources.Load(skin.SkinExpressionPath) as Material;     //表情材质
        
        skinData.skin.sharedMaterial = skinMtl;
        skinData.face.sharedMaterial = faceMtl;
        
        setSkinEffect(elf, skinData, skin);
    }

    static void setSkinEffect(GameObject elf, SkinData skinData, ConfigElfSkin skin)
    {
    }


    public static Material GetMaterial(Renderer render)
    {
        Material mtl;
        mtl = render.sharedMaterial;
        return mtl;
    }
}

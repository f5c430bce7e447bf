/*
 * Chooses at most one pickup for this road point when road data is loaded during play. A pending
 * collect-letter comes first. Next comes a prop fixed by ID. Otherwise a draw is made from a
 * static list of randomly generatable props, but only when this point is at least 240 below
 * LastInitZ in z. MagicFly entries are also held back until 800 below the last MagicFly. The
 * static fields are shared by every generator, so each draw depends on whichever generator drew
 * before it.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoadPropGenerator : IRoadObject
{
	public override TriggerBaseStruct GetStringData()
	{
		TriggerBaseStruct structData = new TriggerBaseStruct();

		// The format is uint [weight, prop id] and bool [specify flag].
		structData.m_uiDatas = new uint[] { m_dGeneratePropWeight, m_iSpecifyPropId };
		structData.m_bDatas = new bool[] { m_bSpecifyPropItem };

		return structData;
	}

	public override void SetStringData(TriggerBaseStruct data)
	{
		if (data == null)
		{
			return;
		}

		// A mismatched array resets the fields to their defaults of 70 and 0, unlike the coin
		// curves, which keep the current values.
		if (data.m_uiDatas != null && data.m_uiDatas.Length == 2)
		{
			m_dGeneratePropWeight = data.m_uiDatas[0];
			m_iSpecifyPropId = data.m_uiDatas[1];
		}
		else
		{
			m_dGeneratePropWeight = 70;
			m_iSpecifyPropId = 0;
		}

		if (data.m_bDatas != null && data.m_bDatas.Length == 1)
		{
			m_bSpecifyPropItem = data.m_bDatas[0];
		}
		else
		{
			m_bSpecifyPropItem = false;
		}

		//初始化的时机，车道解析后，这里调用实例化道具
		if (Application.isPlaying)
		{
			// Only excuted while running.
			AfterSettingStringData();
		}
	}

	void AfterSettingStringData()
	{
		// A stretch of the letter activity has been run: the next letter takes this place.
		if (CollectLetterSaveData.ShouldGenerateLetter)
		{
			string strLetter = CollectLetterSaveData.CaculateNextLetter();
			// An empty letter or a failed spawn falls through to normal prop selection.
			RoadLetterItem kLetter = string.IsNullOrEmpty(strLetter) ? null : RoadPackage.GenerateItem<RoadLetterItem>(LETTER_ITEM_PATH, m_kBelongTrackPiece, this);
			if (kLetter != null)
			{
				kLetter.transform.localPosition = Vector3.zero;
				kLetter.SetLetter(strLetter);
				// Clearing the distance flag and returning means no prop is placed at this point
				// as well.
				CollectLetterSaveData.m_dEnoughDistance = false;
				return;
			}
		}

		ConfigProp configProp = null;

        bool bPickAsWelfareExchange = false;
		if (m_bSpecifyPropItem)
		{
            // A specified prop bypasses the distance gate and does not move LastInitZ.
            configProp = ConfigProp.GetByKey((int)m_iSpecifyPropId);
		}
		else
		{
			// For example, with LastInitZ 0, a point at z -300 draws (300 ≥ 240), but a point at z
			// -100 does not (100 < 240).
			if (LastInitZ - this.transform.position.z >= 240f)
			{
				// The list is built lazily once and then kept statically for all generators.
				if (m_arrRandomGenerateProps == null)
				{
					GenerateRandomPropList();
				}

				if (m_kMagicFlyContainer != null)
				{
					// MagicFly can only be picked at least 800 behind the last MagicFly. Below that
					// its weight is 0 for this draw.
					if (LastGenerateMagicFlyInitZ - this.transform.position.z >= 800f)
					{
						// The config weight is restored on every draw, because an earlier draw may
						// have set it to zero.
						m_kMagicFlyContainer.Weight = m_kMagicFlyPropConfig.PropWeight;
					}
					else
					{
						m_kMagicFlyContainer.Weight = 0;
					}
				}

				if (m_arrRandomGenerateProps.Count > 0)
				{
					// One entry is requested; if none comes back, configProp stays null and
					// nothing is spawned.
					List<PropConfigContainer> randomProps = RandomUtil.GetRandomList<PropConfigContainer>(m_arrRandomGenerateProps, 1);

                    if (randomProps.Count > 0)
                    {
                        configProp = randomProps[0].m_kPropConfig;
                    }
				}

                // LastInitZ moves even when nothing was picked, so the next 240-unit gap is
                // counted from here.
                LastInitZ = this.transform.position.z;
                if (configProp != null && configProp.PropType == "MagicFly")
                {
                    // Only a MagicFly pick moves the 800-unit gate.
                    LastGenerateMagicFlyInitZ = this.transform.position.z;
                }

			}
		}

		if (configProp != null)
		{
            RoadPropItem rpItem = RoadPackage.GenerateItem<RoadPropItem>(configProp.PropModel, m_kBelongTrackPiece, this);
			if (rpItem != null)
			{
				Transform item = rpItem.transform;
				if (item != null)
				{
					// The item is attached at this generator's origin with unit scale.
					item.parent = transform;
					item.transform.localPosition = Vector3.zero;
					item.transform.localScale = Vector3.one;

					if (rpItem != null)
					{
                        rpItem.m_bWelfareExchange = bPickAsWelfareExchange;
                        rpItem.m_kPropConfig = configProp;
					}
				}
				else
				{
					// Logged when the generated item has no transform.
					Debug.LogError("could not find prefab from pool with prefabPath : " + configProp.PropModel);
				}
			}
		}
	}

	private void GenerateRandomPropList()
	{
		if (m_arrRandomGenerateProps == null)
		{
			m_arrRandomGenerateProps = new List<PropConfigContainer>();
			for (int i = 0; i < ConfigProp.datas.Length; ++i)
			{
				if (ConfigProp.datas[i].CanRandomGenerate)
				{
					PropConfigContainer container = new PropConfigContainer(ConfigProp.datas[i], ConfigProp.datas[i].PropWeight);
					// If several entries are of type MagicFly, the last one in the table becomes
					// the gated container.
					if (ConfigProp.datas[i].PropType == "MagicFly")
					{
						m_kMagicFlyPropConfig = ConfigProp.datas[i];
						m_kMagicFlyContainer = container;
					}
					m_arrRandomGenerateProps.Add(container);
				}
			}
		}
	}


	private const string LETTER_ITEM_PATH = "Prefabs/Prop/LetterItem";

	[SerializeField]
	private bool m_bSpecifyPropItem = false;
	
	[SerializeField]
	private uint m_iSpecifyPropId = 0;
	
	[SerializeField]
	private uint m_dGeneratePropWeight = 70;



	/// <summary>
	/// These fields are static, so they are shared across all generator instances rather than reset
	/// per object.
	/// </summary>
	public static List<PropConfigContainer> m_arrRandomGenerateProps = null;
	public static float LastInitZ = 0.0f;
	//上一次产生翅膀道具的位置
	public static float LastGenerateMagicFlyInitZ = 0.0f;
	private static PropConfigContainer m_kMagicFlyContainer = null;
	private static ConfigProp m_kMagicFlyPropConfig = null;
}

/// <summary>
/// Pairs a prop config with a weight that can change at run time, as the MagicFly gate does.
/// GetWeight reports the current value.
/// </summary>
public class PropConfigContainer : RandomObject
{
	public int Weight;
	public ConfigProp m_kPropConfig;

	public PropConfigContainer(ConfigProp kPropConfig, int weight)
	{
		m_kPropConfig = kPropConfig;
		Weight = weight;
	}

	public int GetWeight()
	{
		return Weight;
	}
}

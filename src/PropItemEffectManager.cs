/*
 * Static entry point for power-ups. Each effect is a BasePropItemEffect component on the player,
 * at most one per type through AddItemEffect. Callers add effects by type or from a prop config
 * row, remove one or all of them, and query them for shield, energy and score multiplier.
 */
using UnityEngine;
public class PropItemEffectManager
{
	/// <summary>
	/// Invoked after each add that arms an effect, but not when an existing effect is kept.
	/// </summary>
	public static System.Action<BasePropItemEffect> m_kActOnAddItemEffect;

	public static bool HasEffect<T>()
		where T : BasePropItemEffect
	{
		T itemEffect = PlayerController.Instance.GetComponent<T>();
		return itemEffect != null;
	}

	public static void ClearItemEffect()
	{
		// Each effect gets OnEndEffect before destruction so its cleanup and callback run.
		BasePropItemEffect[] allItemEffect = PlayerController.Instance.GetComponents<BasePropItemEffect>();
		for (int i = 0; i < allItemEffect.Length; i++)
		{
			allItemEffect[i].OnEndEffect();
			GameObject.Destroy(allItemEffect[i]);
		}
	}

	public static T AddItemEffect<T>(ConfigProp kPropConfig, float dTime, float dFuncValue, System.Action kOnEnd, bool bForever = false)
		where T : BasePropItemEffect
	{
		T itemEffect = PlayerController.Instance.GetComponent<T>();
		
		if (itemEffect != null)
		{
			// Keeps the current effect unchanged if the new one is forever or it has more time
			// left. With 8 s left, a 5 s pickup is ignored. With 3 s left, the timer is reset to 5
			// s.
			if(bForever || itemEffect.RestTime > dTime )
				return itemEffect;
		}
		
		if(itemEffect == null)
		{
			itemEffect = PlayerController.Instance.gameObject.AddComponent<T>();
		}
			
		if(itemEffect != null)
		{
			// setRestTime fires the replaced effect's callback before storing kOnEnd.
			itemEffect.setRestTime(kPropConfig, dTime, dFuncValue, kOnEnd, bForever);
		}

		if (m_kActOnAddItemEffect != null)
			m_kActOnAddItemEffect(itemEffect);

		return itemEffect;
	}

	/// <summary>
	/// Starts the effect that a prop row's PropType names, for as long as the selected elf keeps
	/// it (magnet, shield, flight, double coins), else for the row's own time.
	/// </summary>
	public static BasePropItemEffect AddItemEffect(ConfigProp kPropConfig)
	{
		switch (kPropConfig.PropType)
		{
			case "Magnet":
				return AddItemEffect<MagnetItemEffect>(kPropConfig, ElfMgr.GetMagnetTime(), kPropConfig.PropValue, null);
			case "MagicShield":
				return AddItemEffect<ShieldEffect>(kPropConfig, ElfMgr.GetHelmetTime(), kPropConfig.PropValue, null);
			case "MagicFly":
				return AddItemEffect<MagicFlyItemEffect>(kPropConfig, ElfMgr.GetFlightTime(), kPropConfig.PropValue, null);
			case "MagicGold":
				return AddItemEffect<MagicGoldEffect>(kPropConfig, ElfMgr.GetDoubleCoinTime(), kPropConfig.PropValue, null);
			case "MultiPoint":
				return AddItemEffect<MultiPointEffect>(kPropConfig, kPropConfig.PropLastTime, kPropConfig.PropValue, null);
			case "MagicJump":
				return AddItemEffect<MagicJumpItemEffect>(kPropConfig, kPropConfig.PropLastTime, kPropConfig.PropValue, null);
			case "MagicEnergy":
				return AddItemEffect<MagicEnergyEffect>(kPropConfig, kPropConfig.PropLastTime, kPropConfig.PropValue, null);
		}
		// An unknown PropType adds nothing and returns null.
		return null;
	}

	public static void RemoveItemEffect<T>()
		where T : BasePropItemEffect
	{
		T itemEffect = PlayerController.Instance.GetComponent<T>();
		if (itemEffect != null)
		{
			itemEffect.OnEndEffect();
			GameObject.Destroy(itemEffect);
		}
	}
	
	/// <summary>
	/// Returns false while any shield effect is present.
	/// </summary>
	public static bool ShouldHit()
	{
		BasePropItemEffect[] allItemEffect = PlayerController.Instance.GetComponents<BasePropItemEffect>();
		foreach (var p in allItemEffect)
		{
			if (p is ShieldEffect)
				return false;
		}
		return true;
	}
	
	public static bool IsMagicEnergyEffect()
	{
		BasePropItemEffect[] allItemEffect = PlayerController.Instance.GetComponents<BasePropItemEffect>();
		foreach (var p in allItemEffect)
		{
			if (p is MagicEnergyEffect)
				return true;
		}
		return false;
	}

	public static float GetMultiPointValue()
	{
		// Takes the largest multiplier with a floor of 1: values 0.5 and 2 give 2, and no effect
		// gives 1.
		float dMultiPoint = 1;
		BasePropItemEffect[] allItemEffect = PlayerController.Instance.GetComponents<BasePropItemEffect>();
		for (int i = 0; i < allItemEffect.Length; ++i)
		{
			if (allItemEffect[i] is MultiPointEffect)
			{
				dMultiPoint = Mathf.Max(dMultiPoint, allItemEffect[i].m_dFuncValue);
			}
		}
		return dMultiPoint;
	}
}

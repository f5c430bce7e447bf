/*
 * Runs a daily gold chest on the Halloween start scene. The click handler is attached only while
 * the Halloween theme is active. A click on a new calendar day plays the gold animation, waits,
 * and opens the gain dialog. The dialog's finish callback records the claim time and unlocks
 * clicks. Other clicks play a random opening animation.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class HalloteenChest : MonoBehaviour
{
	[SerializeField] private Animator m_chestAnim;
	private float m_timer;
	/// <summary>
	/// Cleared when a gold claim starts and set again only in the dialog's finish callback, so a
	/// second claim can't start while one is pending.
	/// </summary>
	private bool m_canClick = true;



	void Start()
	{
		if (!ISingleton<SceneThemeMgr>.Instance.IsTriggerTheme(SceneThemeType.Halloween)) return;
		if (m_chestAnim != null)
		{
			UIEventListener.Get(gameObject).onClick = (go =>
			{
				GarfieldDsTrack.CustomEventFlow("WanShengJie", "70101", string.Empty, string.Empty);
				if (NewGuideMgr.Instance.IsTriggerNewGuide(EnumGuideType.Max)) return;
				if (!m_canClick) return;

				DateTime nowDateTime = Utils.GetTime(ServerTime.Instance.CurrentTimeStamp.ToString());
				DateTime lastDateTime = Utils.GetTime(GDM.GameData.LastGetGoldTimeStampWithHalloteen.ToString());
				// The gold branch is chosen from server-synced timestamps. Local clock time is
				// used only if the server time has not synced yet.
				if (IsOverOneDay(GDM.GameData.LastGetGoldTimeStampWithHalloteen,
					ServerTime.Instance.CurrentTimeStamp))
				{
					m_canClick = false;
					m_chestAnim.SetTrigger("TOpenChest_gold");
					StartCoroutine(delayGetGold());
				}
				else
				{
					// A non-gold open starts only from Idle, so rapid clicks don't restart an
					// animation that is still playing.
					if (!m_chestAnim.GetCurrentAnimatorStateInfo(0).IsName("Idle")) return;

					// The int overload excludes the upper bound, so the blend value is 0 to 4.
					int animIndex = UnityEngine.Random.Range(0, 5);
					m_chestAnim.SetTrigger("TOpenChest");
					m_chestAnim.SetFloat("OpenChest", animIndex);
				}
			});
		}
	}

	IEnumerator delayGetGold()
	{
		// The delay gives the gold opening animation time to play before the dialog covers it.
		yield return new WaitForSeconds(1.5f);
		Action onFinish = () =>
		{
			// The claim is stamped only when the dialog finishes, so closing the game before then
			// leaves the reward claimable again.
			GDM.GameData.LastGetGoldTimeStampWithHalloteen = ServerTime.Instance.CurrentTimeStamp;
			GDM.SaveGameData();
			m_chestAnim.SetTrigger("TOpenChest_gold_toIdle");
			m_canClick = true;
		};

		UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(11001, 100, FlowReason.FinishTask, false, onFinish);
	}

	/// <summary>
	/// 当前时间的日期是否晚于参照时间的日期
	/// </summary>
	/// <param name="lastTimeStamp">参照时间</param>
	/// <param name="nowTimeStamp">当前时间</param>
	private static bool IsOverOneDay(uint lastTimeStamp, uint nowTimeStamp)
	{
		DateTime lastDate = Utils.GetTime(lastTimeStamp.ToString());
		DateTime nowDate = Utils.GetTime(nowTimeStamp.ToString());

		if (nowTimeStamp > lastTimeStamp)
		{
			// Example: last Jan 31 and now Feb 1 gives Day 1>31 false but Month 2>1 true, so this
			// returns true; 23:00 and 23:30 on one date gives false.
			if (nowDate.Day > lastDate.Day || nowDate.Month > lastDate.Month || nowDate.Year > lastDate.Year)
			{
				return true;
			}
		}
		return false;
	}
}

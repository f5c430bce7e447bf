/*
 * Tween play direction and post-play enable rules; Direction and DisableCondition share signs, -1
 * for reverse and 1 for forward, so their values line up.
 */
using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// 方向
	/// </summary>
	public enum Direction {
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	public enum DisableCondition {
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}

/*
 * Plain waiting screen with no refresh behaviour of its own.
 */
using UnityEngine;

public class WaitingPage : BaseUI
{
	public override void UpdateUI()
	{
	}
}

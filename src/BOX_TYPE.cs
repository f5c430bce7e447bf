/*
 * Lists box tiers; implicit values make Free 0, Silver 1 and Golden 2.
 */
using UnityEngine;

public enum BOX_TYPE
{
	Free,
	Silver,
	Golden
}

/*
 * Serializable container pairing a Unity Animation reference with a list of animation names.
 */
using System.Collections.Generic;
using UnityEngine;

//角色动画状态
[System.Serializable]
public class CharacterAnimState
{
	public Animation mPlayAnim;
	public List<string> mStrAnimName = new List<string>();

	public CharacterAnimState()
	{

	}
	
	public void PlayAnim()
	{
		
	}
}

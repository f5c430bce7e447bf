/*
 * Holds the character state names as string constants. The static constructor copies them into a
 * shared list in declaration order.
 */
using System.Collections.Generic;
public struct eCharacterState
{
	public const string Nor = "Nor";
	public const string Idle = "Idle";
	public const string StartAnimation = "StartAnimation";
	public const string RunningBlend = "RunningBlend";
	public const string ChangeTrack = "ChangeTrack";
	public const string Jump = "Jump";
	public const string Slide = "Slide";
	public const string Stumble = "Stumble";
	public const string Death = "Death";
	public const string Fight = "Fight";
	public const string Hammer = "Hammer";
	public const string UIAniBlendTree = "UIAniBlendTree";
	public const string Max = "Max";
	public static List<string> m_staticCharacterStates = new List<string>();
	/// <summary>
	/// Runs once, before first use of the list, so the list holds 13 entries: Nor is at index 0,
	/// Jump at 5 and Max at 12. Reordering these calls changes every index that callers read.
	/// </summary>
	static eCharacterState()
	{
		m_staticCharacterStates.Add(Nor);
		m_staticCharacterStates.Add(Idle);
		m_staticCharacterStates.Add(StartAnimation);
		m_staticCharacterStates.Add(RunningBlend);
		m_staticCharacterStates.Add(ChangeTrack);
		m_staticCharacterStates.Add(Jump);
		m_staticCharacterStates.Add(Slide);
		m_staticCharacterStates.Add(Stumble);
		m_staticCharacterStates.Add(Death);
		m_staticCharacterStates.Add(Fight);
		m_staticCharacterStates.Add(Hammer);
		m_staticCharacterStates.Add(UIAniBlendTree);
		m_staticCharacterStates.Add(Max);
	}
}

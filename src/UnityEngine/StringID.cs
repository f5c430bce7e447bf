/*
 * Declares text identifiers in the UnityEngine namespace with explicit numbers 0 to 9, NULL being
 * 0.
 */
namespace UnityEngine
{
	public enum StringID{
		NULL = 0,
		
		//common
		ALREADYSIGN = 1,
		NOTTOTIMESIGN = 2,
		
		//error
		NICKNAMETOOLONG =3,
		
		//for hard code
		DIRTYWORD = 4,
		//dialog
		SURE      = 5,
		NO        = 6,
		YES       = 7,
		
		TIPS  = 8,
		
		NICKNAMECANNOTBENULL = 9,
	}
}

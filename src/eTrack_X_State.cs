/*
 * Lane positions: Left is 1 and Right is -1, mirrored around Center at 0.
 */
using System;



//车道位置枚举
[System.Serializable]
public enum eTrack_X_State
{

	Center = 0, //中间车道
	Left = 1, //左侧车道
	Right = -1, //右侧车道
}

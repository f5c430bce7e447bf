/*
 * Serializable positions a road skin can cover: left, right or whole.
 */
using System;

[Serializable]
public enum ROAD_SKIN_POSITION
{
    Left,
    Right,
    Whole
}

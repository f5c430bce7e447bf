/*
 * Lists weather states, implicitly Clear 0, Rain 1 and Snow 2.
 */
using UnityEngine;

public enum EnviromentWeather
{
    Clear = 0,
    Rain,
    Snow,
}

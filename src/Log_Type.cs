/*
 * Log severity levels with explicit values: Normal 0, Warning 1, Error 2.
 */
using UnityEngine;

public enum Log_Type
{
    Normal = 0,
    Warning = 1,
    Error = 2,
}

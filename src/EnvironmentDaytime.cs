/*
 * Lists daytime states as Day 0, Night 1 and Shifting 2.
 */
using UnityEngine;

public enum EnvironmentDaytime
{
    Day = 0,
    Night,
    Shifting,
}

/*
 * Interface for objects that report an integer weight through GetWeight.
 */
using UnityEngine;

public interface RandomObject
{
    int GetWeight();
}

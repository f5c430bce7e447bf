/*
 * Pool item type that adds no behaviour of its own to RoadPoolItem.
 */
using UnityEngine;
public class ObstacleGroupContainer : RoadPoolItem {
}

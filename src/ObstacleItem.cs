using UnityEngine;
/// <summary>
/// 障碍物每一个配置项
/// </summary>
public class ObstacleItem : RoadPoolItem {
}

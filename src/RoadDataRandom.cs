/*
 * Wraps a RoadData with an integer weight that GetWeight returns.
 */
using UnityEngine;

public class RoadDataRandom : RandomObject 
{
	public RoadData m_kRoadData;
	public int Weight;
	
	public int GetWeight()
	{
		return Weight;
	}
}

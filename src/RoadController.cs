/*
 * Builds and maintains the road as a linked list of track pieces. Road data becomes a queue of
 * Road entries, and each entry becomes a pooled track piece attached to the end of the previous
 * one. m_dCurrentShowingZ falls by each piece's length, and generation continues while it stays
 * above the player's z minus 250, so the road extends toward negative z. m_kCurrentPlayerStayTrack
 * marks the piece the player moves along; GetMoveEndPos advances it when that piece no longer
 * accepts the movement. Pieces are despawned from the front, and ClearCurrentTrackObstacle removes
 * obstacle items near the player.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class RoadController : MonoBehaviour {
	public static RoadController Instance
	{
		get
		{
			return instance; 
		}
	}

    /// <summary>
    /// Initial value of m_dNeed2ChangeEnvironmentZ, assigned in InitData.
    /// </summary>
    public const float DISTANCE_2_CHANGE_ENVIRONMENT = -200;
    public static float g_MaxOffsetX = 2; 

	/// <summary>
	/// Items with z greater than the player's z minus 100 are shown directly instead of over
	/// several frames.
	/// </summary>
	private float Camera_End_Z_Distance = 100;	//摄像机终点距离
	private float Camera_End_Z_PreLoad_Distance = 250; //摄像机预加载
	/// <summary>
	/// The first leaf item is despawned once its z exceeds the player's z plus 130.
	/// </summary>
	private float Clear_Z_Distance = 130;  //清理距离

    /// <summary>
    /// Pieces in build order; First is the oldest, Last the newest.
    /// </summary>
    private LinkedList<TrackpieceDefinedData> m_kLinkedListTrackPiece;
	/// <summary>
	/// Road entries taken from road data but not yet built into pieces.
	/// </summary>
	private Queue<Road> m_kQueueRoad;
    private LinkedListNode<TrackpieceDefinedData> m_kCurrentPlayerStayTrack;
	private int mCreateCount = 0;
	public Action m_kActOnGo2NextTrack;

	private float m_dCurrentShowingZ;
    public float m_dNeed2ChangeEnvironmentZ;
	public Road_Environment_Type m_kCurrentEnvironmentType;
	private static RoadController instance;

	void Awake () {
		instance = this; 
        m_kLinkedListTrackPiece = new LinkedList<TrackpieceDefinedData>();
		m_kQueueRoad = new Queue<Road>();
	}

    /// <summary>
    /// Clears all pieces, then creates pieces until the built road reaches 250 units ahead of the
    /// player, yielding one frame after each piece; then the run may start (PreGameMode.READY_2_RUN).
    /// </summary>
    public IEnumerator InitData(bool bTutorial = false)
	{
		// Drops every previous piece and any queued roads before rebuilding from z 0.
		OnDeswapAllTrackPiece ();
   		m_dCurrentShowingZ = 0;
		mCreateCount = 0;
        RoadPackage.Reset();
        m_kCurrentPlayerStayTrack = null;
        m_dNeed2ChangeEnvironmentZ = DISTANCE_2_CHANGE_ENVIRONMENT;
        m_kCurrentEnvironmentType = RandomRoadSkinGenerator.GetRandomEnvironmentType();
		if (bTutorial) {
			// The tutorial's first piece comes from the guide_road data. Later calls take the rest
			// of that data from the queue before drawing new road data.
			GenerateNextRoad (true);
			while (m_dCurrentShowingZ > PlayerController.Instance.mTranSelf.position.z - Camera_End_Z_PreLoad_Distance) {
                GenerateNextRoad (false);
                yield return null;
			} 
		}else{
            // Example: player at z 0 and pieces 60 long stops after five pieces at -300. If the
            // last piece is still generating, GenerateNextRoad adds nothing and the loop retries
            // next frame.
            while (m_dCurrentShowingZ > PlayerController.Instance.mTranSelf.position.z - Camera_End_Z_PreLoad_Distance) {
                GenerateNextRoad (false);
                yield return null;
            }
		}
		PreGameMode.READY_2_RUN = true;
	}

    /// <summary>
    /// 应该直接显示对象（当前的组件的Awake执行时机比Update慢，所以直接加载可能会造成生成飘动）
    /// </summary>
    /// <param name="kItem"></param>
    /// <returns></returns>
    public bool ShouldShowItemDirectly(RoadPoolItem kItem)
    {
		Vector3 vcPosition = kItem.transform.position;
		// Example: player at z -40 gives a threshold of -140, so an item at -120 is shown
		// directly.
		return vcPosition.z > PlayerController.Instance.mTranSelf.position.z - Camera_End_Z_Distance;
    }

	/// <summary>
	/// 构建下一个显示物件
	/// </summary>
	private void GenerateNextRoad(bool bTutorial) {
		// A new piece is added only when every existing piece reports m_bGenerateFinish, so at
		// most one piece is unfinished at a time.
		if (GenerateFinishAllTrack) {
			LinkedListNode<TrackpieceDefinedData> kTrauckPiece = GetNextRoad (bTutorial);
			m_kLinkedListTrackPiece.AddLast (kTrauckPiece);
			// The first piece built becomes the player's current track.
			if (m_kCurrentPlayerStayTrack == null) {
				m_kCurrentPlayerStayTrack = kTrauckPiece;
			}
		}
	}

    public TrackpieceDefinedData CurrentPlayerStayTrack
	{
		get
		{
			if(m_kCurrentPlayerStayTrack != null)
			{
				return m_kCurrentPlayerStayTrack.Value;
			}
			return null;
		}
	}
	/// <summary>
	/// 随机路段 
	/// </summary>
	/// <returns>The next road.</returns>
    private LinkedListNode<TrackpieceDefinedData> GetNextRoad(bool bTutorial)
	{
		// Uses queued roads first; when the queue is empty it fills it from road data and
		// recurses. If no road data can be found, the queue stays empty and this throws instead of
		// recursing.
		if (m_kQueueRoad.Count > 0) {
			Road kResult = m_kQueueRoad.Dequeue ();
            TrackpieceDefinedData kTrackPiece = CreateTrackPiece(kResult);
            // The node is appended by the caller, so CreateTrackPiece still sees the previous
            // piece as Last.
            return new LinkedListNode<TrackpieceDefinedData>(kTrackPiece);
		} 
		else {
			RoadDataStruct kRoadDataStruct;
            if (bTutorial)
            {
                RoadData kRoadData = RoadPreLoader.Instance.GetRoadDataByName("guide_road");
                kRoadDataStruct = RoadPackage.GetRoadDataStructByRoadData(kRoadData);
            } else
            {
                // Distinct road data names already on the road are passed, with the current end z,
                // to RoadPackage.GetNextRoadData.
                List<string> kCurrentCreatedRoadNames = new List<string>();
                for (LinkedListNode<TrackpieceDefinedData> kNode = m_kLinkedListTrackPiece.First; kNode != null; kNode = kNode.Next)
                {
                    string strRoadName = kNode.Value.mBelongRoadData.name;
                    if (!kCurrentCreatedRoadNames.Contains(strRoadName))
                        kCurrentCreatedRoadNames.Add(strRoadName);
                }
                kRoadDataStruct = RoadPackage.GetNextRoadData(m_dCurrentShowingZ, kCurrentCreatedRoadNames);
            }
			DecomposeRoadDataStruct(kRoadDataStruct);
            if (m_kQueueRoad.Count <= 0)
                throw new InvalidOperationException("No road data available to generate the next road.");
            return GetNextRoad(bTutorial);
		}
	}

	/// <summary>
	/// Empty or missing data only logs; the queue stays empty, which makes GetNextRoad throw.
	/// </summary>
	private void DecomposeRoadDataStruct(RoadDataStruct kRoadDataStruct){
		if (kRoadDataStruct.roads == null || kRoadDataStruct.roads.Count <= 0) {
			Debug.LogError ("找不到可以生成的路段了，检查一下配置");
			return;
		}
		int iRoadNum = kRoadDataStruct.roads.Count;
		for (int i = 0; i < iRoadNum; i++) {
			Road kRoad = kRoadDataStruct.roads[i];
            m_kQueueRoad.Enqueue(kRoad);
		}
	}
    private TrackpieceDefinedData CreateTrackPiece(Road kRoad)
	{
        string resName = RoadPreLoader.Instance.FilterGenerateItemPath(kRoad.module);
		TrackpieceDefinedData kResult = RoadPackage.PackageOneRoad(resName);
		float trackPieceLength = kResult.RoadLength;
        Transform tsTrackPiece = kResult.transform;
		tsTrackPiece.parent = transform;
        kResult.strRoadDataName = kRoad.m_kBelongRoadDataStruct.name;
		kResult.mBelongRoadData = kRoad.m_kBelongRoadDataStruct;
		kResult.InitSelf (trackPieceLength);

        // Attaches the new piece to the end of the current last piece; the first piece instead
        // goes to the world origin.
        if (m_kLinkedListTrackPiece.Last != null)
            m_kLinkedListTrackPiece.Last.Value.LinkSelf(tsTrackPiece);
        else
        {
			tsTrackPiece.position = Vector3.zero;
            tsTrackPiece.localRotation = Quaternion.identity;
            tsTrackPiece.localScale = Vector3.one;
		}

        //创建内容信息
        kResult.NotifyInitRoadObject(kRoad);

		mCreateCount ++;
		// Example: -120 with a 60-long piece becomes -180.
		m_dCurrentShowingZ -= trackPieceLength;
        return kResult;
    }

	/// <summary>
	/// An empty list counts as finished so the first piece can be built.
	/// </summary>
	private bool GenerateFinishAllTrack{
		get{
			if (m_kLinkedListTrackPiece.Count == 0) {
				return true;
			}
			for (LinkedListNode<TrackpieceDefinedData> kNode = m_kLinkedListTrackPiece.First; kNode != null; kNode = kNode.Next) {
				if (!kNode.Value.m_bGenerateFinish) {
					return false;
				}
			}
			return true;
		}
	}

    /// <summary>
    /// Only creates pieces; the loop stops early when the newest piece has not finished generating.
    /// </summary>
    private void CheckCreateOrDespawnRoad()
    {
        //实时检查创建路段或者清理路段
        	while (GenerateFinishAllTrack && m_dCurrentShowingZ > PlayerController.Instance.mTranSelf.position.z - Camera_End_Z_PreLoad_Distance ) {
				GenerateNextRoad (false);
			}
    }

    //检查是否需要清除路面
    public void CheckDespawnRoad()
    {
        LinkedListNode<TrackpieceDefinedData> kFirstNode = m_kLinkedListTrackPiece.First;
        if (kFirstNode != null)
        {
            // Descends through first children to the front-most leaf, so a piece is cleared one
            // leaf per call.
            RoadPoolItem kFirstItem = GetFirstRoadPoolItem(kFirstNode.Value);
			Vector3 vcPosition = kFirstItem.transform.position;
			if (vcPosition.z > PlayerController.Instance.mTranSelf.position.z + Clear_Z_Distance)
            {
                //如果路段对象即第一个对象。则将其清除
                if (kFirstItem.Equals(kFirstNode.Value))
                {
                    m_kLinkedListTrackPiece.RemoveFirst();
                }
                RoadPackage.DespawnRoadPoolItem(kFirstItem);
            }
        }
    }

    #region 二叉树结构赛道
    /// <summary>
    /// Follows Children[0] down until an item has no children.
    /// </summary>
    private RoadPoolItem GetFirstRoadPoolItem(RoadPoolItem kItem)
    {
        if (kItem.Children.Count > 0)
        {
            return GetFirstRoadPoolItem(kItem.Children[0]);
        }
        else
        {
            return kItem;
        }
    }
    #endregion
    #region 环环套结构赛道
    public void GoToNextTrack()
    {
        //这里进入下一个track的结构的时候执行，因为track的generate finish可能没有调用过就强制进入下一个track
        if (m_kCurrentPlayerStayTrack != null)
        {
            // Next is null at the end of the list, and then the boss callback below is skipped.
            m_kCurrentPlayerStayTrack = m_kCurrentPlayerStayTrack.Next;
        }
        CheckCreateOrDespawnRoad();
        if (m_kActOnGo2NextTrack != null)
        {
            m_kActOnGo2NextTrack.Invoke();
		}
		if (m_kCurrentPlayerStayTrack != null) {
			BossRoadController.OnGoToNextTrack (m_kCurrentPlayerStayTrack.Value.mBelongRoadData);
		}
	}
    #endregion
    /// <summary>
    /// 在移动路线上获得新的位置
    /// </summary>
    /// <param name="stepDistance">需要移动的路程.</param>
    /// <param name="pos">需要移动的开始坐标.</param>
    /// <param name="forward">移动方向.</param>
    public Vector3 GetMoveEndPos(float stepDistance, Vector3 pos, ref Vector3 forward)
	{
		// 错误信息 
        if (m_kCurrentPlayerStayTrack == null)
		{
			Debug.LogError ("getMoveDir is error");
			return Vector3.zero;
		}
		
		Vector3 endPos = Vector3.zero;
        // The piece may change several times during one step.
        UpdateCurrentTrackPieceByDistance(ref stepDistance, ref pos, ref endPos, ref forward);
        return endPos;
	}

	public float GetCurrentMoveDistance(int endIndex, Vector3 targetPos, Vector3 currentPos)
	{
		float result = 0f;
		if (m_kCurrentPlayerStayTrack != null) {
			result = m_kCurrentPlayerStayTrack.Value.GetCurrentMoveDistance(endIndex, targetPos, currentPos);
		}
		return result;
	}
    /// <summary>
    /// 根据位移距离移动到新的track中
    /// </summary>
    /// <param name="stepDistance"></param>
    /// <param name="pos"></param>
    /// <param name="endPos"></param>
    /// <param name="forward"></param>
    private void UpdateCurrentTrackPieceByDistance(ref float stepDistance, ref Vector3 pos, ref Vector3 endPos, ref Vector3 forward)
    {
        // IsAllowUse may adjust stepDistance and pos by reference. When it returns false, the
        // player moves to the next piece and the step is retried there.
        if (!m_kCurrentPlayerStayTrack.Value.IsAllowUse(ref stepDistance, ref pos))
        {
            GoToNextTrack();
            UpdateCurrentTrackPieceByDistance(ref stepDistance, ref pos, ref endPos, ref forward);
        }
        else
        {
            forward = m_kCurrentPlayerStayTrack.Value.GetForward();
            // Straight-line step along the current piece's forward direction.
            endPos = pos + forward * stepDistance;
        }
    }

    // 回收track
    private void OnDeswapOneTrackPiece(TrackPiece trackPiece)
    {
        RoadPackage.DespawnRoadPoolItem(trackPiece);
	}

	// 赛道清理障碍
	public void ClearCurrentTrackObstacle(Vector3 playerPos, float dClearRange)
	{
        // Checks every built piece, not only the player's current one.
        for (LinkedListNode<TrackpieceDefinedData> kNode = m_kLinkedListTrackPiece.First; kNode != null; kNode = kNode.Next)
        {
            bool childHasRoadSkin = false;
            List<RoadPoolItem> kAllChildItems = GetAllChildPoolItems(kNode.Value, out childHasRoadSkin);
            List<RoadPoolItem> kNeedDespawnList = new List<RoadPoolItem>();
            for (int i = 0; i < kAllChildItems.Count; i++)
            {
                RoadPoolItem item = kAllChildItems[i];
                // Skin items are kept; any other collected item within dClearRange of the player
                // is despawned.
                if (!(item is RandomRoadSkinGenerator) && (!(item is RoadSkinItem)) 
                    && Vector3.Distance(playerPos, item.transform.position) <= dClearRange)                
                {
                    kNeedDespawnList.Add(item);
                }
            }
            for (int i = 0, iCount = kNeedDespawnList.Count; i < iCount; i++)
            {
                RoadPackage.DespawnRoadPoolItem(kNeedDespawnList[i]);
            }
        }
        // 记录踢飞障碍物次数
        GameRoundInfo.KickObstacleNum.Value += 1;
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Addive_Kick_Obstacle, 1);
        // The single-run quest receives the running total, the additive quest receives 1.
        DailyQuestData.Instance.FinishQuest(DAILY_QUEST_TYPE.Single_Kick_Obstacle, GameRoundInfo.KickObstacleNum.Value);
	}

    /// <summary>
    /// 获得所有子节点中属于障碍物的对象
    /// </summary>
    /// <param name="kPoolItem"></param>
    /// <returns></returns>
    public List<RoadPoolItem> GetAllChildPoolItems(RoadPoolItem kPoolItem, out bool childHasRoadSkin)
    {
        // Post-order walk. An item is collected only when neither it nor any descendant is a skin
        // generator, skin item or track piece; such a find marks every ancestor as excluded.
        // Example: piece → container → obstacle collects obstacle and container, but not the
        // piece. A container holding a RoadSkinItem is itself excluded, while its other obstacle
        // children are still collected.
        List<RoadPoolItem> result = new List<RoadPoolItem>();
        childHasRoadSkin = false;
        for (int i = 0; i < kPoolItem.Children.Count; i++)
        {
            bool bChildHasRoadSkin = false;
            List<RoadPoolItem> kWithDraw = GetAllChildPoolItems(kPoolItem.Children[i], out bChildHasRoadSkin);
            result.AddRange(kWithDraw);
            //只要有一个子节点包含Random 、RoadSkinItem、TrackPiece组件，则childHasRoadSkin为true
            if (bChildHasRoadSkin)
                childHasRoadSkin = true;
        }
        if (!childHasRoadSkin)
        {
            if(kPoolItem is RandomRoadSkinGenerator
                    || kPoolItem is RoadSkinItem
					|| kPoolItem is TrackpieceDefinedData)
            {
                childHasRoadSkin = true;
            }
            else
            {
                result.Add(kPoolItem);
            }
        }
        return result;
	}

	public void OnDeswapAllTrackPiece()
	{
        // Despawns from the newest piece back to the oldest, then empties the road queue.
        while (m_kLinkedListTrackPiece.Count > 0)
        {
            TrackpieceDefinedData kTrackPiece = m_kLinkedListTrackPiece.Last.Value;
            m_kLinkedListTrackPiece.RemoveLast();
            OnDeswapOneTrackPiece(kTrackPiece);
		}

		while (m_kQueueRoad.Count > 0) {
			m_kQueueRoad.Dequeue ();
		}
	}
}

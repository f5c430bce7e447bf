/*
 * Abstract base for pooled road objects that act as triggers. InitData caches the game, player and
 * road singletons and the road-data spawn pool for subclasses, which also read and write their
 * settings through the two string-data methods.
 */
using PathologicalGames;
public abstract class IRoadObject : RoadPoolItem, ITriggerBase
{
	protected int activation = 0;
	
	protected GameControl gameControl;
	protected PlayerController mPlayerView;
	protected RoadController mTrackPieceCtrl;
	protected SpawnPool mPool;
	
	protected virtual void InitData()
	{
		gameControl = ISingleton<GameControl>.Instance;
		mPlayerView = PlayerController.Instance;
		mTrackPieceCtrl = RoadController.Instance;
		mPool = PoolUtil.GetPoolByPoolType(POOL_TYPE.RoadData);
	}

	public abstract TriggerBaseStruct GetStringData();

	public abstract void SetStringData(TriggerBaseStruct data);
}

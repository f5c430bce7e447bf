public class GoodsInfo : IBaseDataObject
{
	public int goodsId { get; set; }			//道具ID
	public string goodsName { get; set; }		//道具名称
	public string probability { get; set; }		//抽中概率
	public int goodsNum { get; set; }			//道具数量
	/// <summary>
	/// Substitute item given when the prize is already owned.
	/// </summary>
	public int insteadID { get; set; }			//道具继承ID
	public int insteadNum { get; set; }			//道具继承数量
	public int isMarquee { get; set; }			//是否跑马灯
}

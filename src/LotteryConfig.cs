/// <summary>
/// Holds one lottery entry's configuration: its ID, name, level and purchase currency type as plain
/// fields, plus six integer values (purchase cost, item ID and count, show weight, win weight and
/// replacement diamond count). Each of those six is stored in its own VarInt, and its int property
/// reads and writes that VarInt's Value. GetID returns LotteryID, and ReadSuccess does nothing.
/// </summary>
public class LotteryConfig
{

	public int LotteryID;
	public string LotteryName;
	public int LotteryLevel;
	public CurrencyType BuyCurrencyType;
	private VarInt _buycurrencyvalue = new VarInt(0);
	public int BuyCurrencyValue
	{
		get
		{
			return _buycurrencyvalue.Value;
		}
		set
		{
			_buycurrencyvalue.Value = value;
		}
	}
	private VarInt _itemID = new VarInt(0);
	public int ItemID
	{
		get
		{
			return _itemID.Value;
		}
		set
		{
			_itemID.Value = value;
		}
	}
	private VarInt _itemNum = new VarInt(0);
	public int ItemNum
	{
		get
		{
			return _itemNum.Value;
		}
		set
		{
			_itemNum.Value = value;
		}
	}
	private VarInt _showWeight = new VarInt(0);
	public int ShowWeight
	{
		get
		{
			return _showWeight.Value;
		}
		set
		{
			_showWeight.Value = value;
		}
	}
	private VarInt _winWeight = new VarInt(0);
	public int WinWeight
	{
		get
		{
			return _winWeight.Value;
		}
		set
		{
			_winWeight.Value = value;
		}
	}
	private VarInt _replaceDiamondNum = new VarInt(0);
	public int ReplaceDiamondNum
	{
		get
		{
			return _replaceDiamondNum.Value;
		}
		set
		{
			_replaceDiamondNum.Value = value;
		}
	}
	public int GetID()
	{
		return LotteryID;
	}
	public void ReadSuccess()
	{
	}
}

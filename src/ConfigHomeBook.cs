/*
 * Holds six fixed text entries, each with a BookID, a Weight and a multi-line Content string,
 * built once by the static constructor and indexed by BookID in map. The class also implements
 * RandomObject by exposing Weight through GetWeight, and every row here has weight 1.
 */
using System.Collections.Generic;

public class ConfigHomeBook : IBaseDataObject, RandomObject
{
	/// <summary>
	/// Stored through getintLockedValue; read through BookID, which also supplies the map key.
	/// </summary>
	private int _bookid;
	public int BookID{ 
		get{ return DataLock.Instance.getintUnLockedValue(_bookid); } 
		set{ _bookid = DataLock.Instance.getintLockedValue(value); } 
	}
	private int _weight;
	public int Weight{ 
		get{ return DataLock.Instance.getintUnLockedValue(_weight); } 
		set{ _weight = DataLock.Instance.getintLockedValue(value); } 
	}
	public string Content{ get; set; }

	/// <summary>
	/// Returns the unlocked Weight, so RandomObject callers see the value assigned in the
	/// constructor, here 1 for each row.
	/// </summary>
	public int GetWeight()
	{
		return Weight;
	}
	
	public static ConfigHomeBook[] datas;
	public static Dictionary<int,ConfigHomeBook> map;

	/// <summary>
	/// Null for any key outside 1 to 6.
	/// </summary>
	public static ConfigHomeBook GetByKey(int key)
	{
		ConfigHomeBook config;
		if (map.TryGetValue (key, out config)) {
			return config;
		} else {
			return null;
		}
	}

	static ConfigHomeBook()
	{
		// The size must match the six rows below; each Content string uses \n for line breaks
		// inside one entry.
		datas = new ConfigHomeBook[ 6 ];
		map = new System.Collections.Generic.Dictionary<int,ConfigHomeBook>();
		datas[ 0 ] = new ConfigHomeBook();
		datas[0].BookID = 1;
		datas[0].Weight = 1;
		datas[0].Content = "加菲猫是一只橙色、只吃人类食物的猫。最讨厌星期一！！！\n喜欢星期二（因为它不是星期一）\n也不怎么喜欢星期三\n喜欢星期四（该吃意大利面了）\n喜欢星期五（快到周末了，是出去玩的时候啦啊哈哈哈哈哈！！！）\n喜欢春天（可以出去玩）\n讨厌夏天（因为吃的容易变质！！）";
		map.Add(datas[0].BookID, datas[0]);
		datas[ 1 ] = new ConfigHomeBook();
		datas[1].BookID = 2;
		datas[1].Weight = 1;
		datas[1].Content = "加菲猫的十大爱好\n第一：猛睡\n第二：狂吃\n第三：睡觉梦到大吃特吃\n第四：一边吃一边睡\n第五：翻个身继续猛睡\n第六：把尼莫尔邮寄到西伯利亚\n第七、八、九全都是：一吃再吃\n第十：看欧迪被小松鼠欺负啊哈哈哈";
		map.Add(datas[1].BookID, datas[1]);
		datas[ 2 ] = new ConfigHomeBook();
		datas[2].BookID = 3;
		datas[2].Weight = 1;
		datas[2].Content = "加菲猫的主人乔恩出差了，留下欧迪和加菲猫看家。\n作为一只宠物猫，加菲猫只有两个最基本的爱好：吃和睡。\n如果没有按时（加菲猫想吃的时候）给它提供足够而且加菲猫喜欢的食物的话，那么即将到来的将是悲惨的结果！！！";
		map.Add(datas[2].BookID, datas[2]);
		datas[ 3 ] = new ConfigHomeBook();
		datas[3].BookID = 4;
		datas[3].Weight = 1;
		datas[3].Content = "加菲猫节食秘诀：\n第一：不要打算再来第二轮，第一次要拿够食物。\n第二：把磅秤的零点调成负5公斤。\n第三：绝对不吃减肥糖。\n第四：不结交家里开餐厅的女朋友。\n第五：减肥应多吃蔬菜，所以该多吃南瓜派，蔬菜饼干等。\n第六：多跟比你胖的人在一起。";
		map.Add(datas[3].BookID, datas[3]);
		datas[ 4 ] = new ConfigHomeBook();
		datas[4].BookID = 5;
		datas[4].Weight = 1;
		datas[4].Content = "乔恩，懒散而整天迷迷糊糊的年轻人，加菲和欧迪的主人，最近出差了。\n欧迪，加菲最忠实的朋友，酷爱吐舌头、追汽车和自己的尾巴的小狗，很傻。\n布奇，加菲猫最爱最爱最爱最爱的绒毛熊。一不小心就会被野猫叼走！！！";
		map.Add(datas[4].BookID, datas[4]);
		datas[ 5 ] = new ConfigHomeBook();
		datas[5].BookID = 6;
		datas[5].Weight = 1;
		datas[5].Content = "加菲猫天然武器解析\n眼睛：意大利面观察器\n嘴：意大利面储存用具\n毛：污垢粘捕网\n爪子：椅子粉碎机\n耳朵：情感表示器（不高兴时耳朵会有各种形状）";
		map.Add(datas[5].BookID, datas[5]);
	}
	

}

using UnityEngine;

/// <summary>
/// One row of the bed table, keyed by level.
/// </summary>
public class beddic : MonoBehaviour
{
	public int ID { get; set; }//id
	public string Name { get; set; }//床铺的名字
	public string Des { get; set; }//描述

	/// <summary>
	/// Format is "itemId:count|itemId:count", with up to three pairs.
	/// </summary>
	public string Cailiao { get; set; }//所需的材料消耗列表
	public string HuiFu { get; set; }//恢复的属性列表 体力和生命和精神
	public string XiaoHao {get;set;}//属性的消耗列表  体力和生命

	public int 体力 { get; set; }
	public int 生命 { get; set; }
	public int 精神 { get; set; }

}

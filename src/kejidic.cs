using UnityEngine;

/// <summary>
/// One technology row from the data table; fields are filled by the loader, not the Unity
/// inspector.
/// </summary>
public class kejidic:MonoBehaviour
{
    //编号
    public int id { get; set; }
    //等级
    public int level { get; set; }
    //type
    public int type { get; set; }
    //科技大类
    public int bigType { get; set; }
    //功能编号
    public int funcNum { get; set; }
    //研发时间
    public int needTime { get; set; }
    //科技值消耗
    public int keji { get; set; }
    //名称
    public string name { get; set; }
    //属性类型(e.g. 门窗属性类型1)
    public string attribute { get; set; }
    //属性值(e.g. 门窗属性值1)
    public int attributeNum { get; set; }
	//所需材料
    public string needcailiao { get; set; }
    //描述
    public string describe { get; set; }
    //其他条件
    public string otherCondition { get; set; }
    //图片
    public string picture { get; set; }

    //子弹升级用变量
    public int zidan { get; set; }

}

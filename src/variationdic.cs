using UnityEngine;

/// <summary>
/// Record for one variation row. The header comment lists the source columns in order; property
/// names do not all match their column labels, so map by position, not by name.
/// </summary>
public class variationdic : MonoBehaviour {
    //id|完成人|名称|诞生位置|图标|简要|编旒A|编旒B|状态A|状态B|状态C|状态D|状态E|状态F|Buff1|Buff2|出现位置
    public int ID { get; set; }

    /// <summary>
    /// 完成人
    /// </summary>
    public string name { get; set; }

    /// <summary>
    /// 名字
    /// </summary>
    public string variation { get; set; }

    /// <summary>
    /// 位置
    /// </summary>
    public string position { get; set; }

    /// <summary>
    /// 图标
    /// </summary>
    public string picture { get; set; }

    /// <summary>
    /// 简介
    /// </summary>
    public string brief1 { get; set; }

    /// <summary>
    /// 编旒A
    /// </summary>
    public string brief2 { get; set; }

    /// <summary>
    /// 状态A
    /// </summary>
    public string state1 { get; set; }

    /// <summary>
    /// 状态B
    /// </summary>
    public string state2 { get; set; }

    /// <summary>
    /// 状态C
    /// </summary>
    public string state3 { get; set; }

    /// <summary>
    /// 状态D
    /// </summary>
    public string state4 { get; set; }

    /// <summary>
    /// 状态E
    /// </summary>
    public string state5 { get; set; }

    /// <summary>
    /// 状态F
    /// </summary>
    public string state6 { get; set; }

    /// <summary>
    /// Buff1
    /// </summary>
    public string buff1 { get; set; }

    /// <summary>
    /// Buff2
    /// </summary>
    public string buff2 { get; set; }

    /// <summary>
    /// 出现位置
    /// </summary>
    public string hierarchy { get; set; }
}

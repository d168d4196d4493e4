/*
 * A component used as a record for one talent row; every property wraps a private field and
 * applies no checks or defaults beyond 0 and null. Other code fills and reads these values, and
 * nothing here links skillbuffID to the buff table itself.
 */
using UnityEngine;


public class tianfudic : MonoBehaviour
{

    #region 成员
    private int _ID;
    public tianfudic()
    { }
    public int ID
    {
        get { return _ID; }
        set { _ID = value; }
    }

    /// <summary>
    /// 对应buffdic表的id
    /// </summary>		
    private int _skillbuffID;
    public int skillbuffID
    {
        get { return _skillbuffID; }
        set { _skillbuffID = value; }
    }

	/// <summary>
	/// 技能名称
	/// </summary>		
	private string _name;
    /// <summary>
    /// Declaring a name property hides UnityEngine.Object.name. Code typed as tianfudic reads this
    /// field, while code holding a Component or Object reference gets the GameObject's name
    /// instead.
    /// </summary>
    public string name
    {
        get { return _name; }
        set { _name = value; }
    }
	/// <summary>
	/// 技能描述
	/// </summary>		
	private string _skill;
    public string skill
    {
        get { return _skill; }
        set { _skill = value; }
    }
	/// <summary>
	/// 技能等级
	/// </summary>		
	private int _level;
    public int level
    {
        get { return _level; }
        set { _level = value; }
    }
	/// <summary>
	/// 加成精力
	/// </summary>		
	private int _par;
    public int par
    {
        get { return _par; }
        set { _par = value; }
    }
	/// <summary>
	/// 加成比例
	/// </summary>		
	private int _Percentage;
    public int Percentage
    {
        get { return _Percentage; }
        set { _Percentage = value; }
    }

	/// <summary>
	/// 属性
	/// </summary>		
	private int _attribute;
    public int attribute
    {
        get { return _attribute; }
        set { _attribute = value; }
    }

	/// <summary>
	/// 图片
	/// </summary>		
	private string _Figure;
    public string Figure
    {
        get { return _Figure; }
        set { _Figure = value; }
    }
	/// <summary>
	/// 是否优先
	/// </summary>		
	private int _Front;
    /// <summary>
    /// Front is stored as an int rather than a bool, so readers decide which values count as set.
    /// </summary>
    public int Front
    {
        get { return _Front; }
        set { _Front = value; }
    }
    #endregion
}

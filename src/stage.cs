/*
 * A plain data class holding one level's settings, with each property backed by a private field.
 * Nothing here validates the values or links one level to another.
 */
using UnityEngine;


public class stage
{

    #region 成员
    /// <summary>
    /// Each property reads and writes its own field without checks, so unset values stay 0 or null.
    /// </summary>
    private int _ID;
    public stage()
    { }

    public int ID
    {
        get { return _ID; }
        set { _ID = value; }
    }
    /// <summary>
    /// 关卡名称
    /// </summary>		
    private string _stname;

    public string Name
    {
        get { return _stname; }
        set { _stname = value; }
    }
    /// <summary>
    /// 出兵上限
    /// </summary>		
    private int _commondlimit;
    public int CommondLimit
    {
        get { return _commondlimit; }
        set { _commondlimit = value; }
    }
    /// <summary>
    /// 下一个关卡
    /// </summary>		
    private int _nextstage;
    public int NextStage
    {
        get { return _nextstage; }
        set { _nextstage = value; }
    }
    private string _date;
    public string Date
    {
        get { return _date; }
        set { _date = value; }
    }
    /// <summary>
    /// 目标点
    /// </summary>		
    private string _points;
    public string Points
    {
        get { return _points; }
        set { _points = value; }
    }

    private string _holdpoints;
    public string Holdpoints
    {
        get { return _holdpoints; }
        set { _holdpoints = value; }
    }
    /// <summary>
    /// 需要击杀敌人的数量
    /// </summary>		
    private int _killenemy;
    public int Killenemy
    {
        get { return _killenemy; }
        set { _killenemy = value; }
    }
    /// <summary>
    /// 对应地图文件
    /// </summary>		
    private string _levelmap;
    public string LevelMap
    {
        get { return _levelmap; }
        set { _levelmap = value; }
    }

    private int _countryControl;
    public int CountryControl
    {
        get { return _countryControl; }
        set { _countryControl = value; }
    }



    #endregion

	/// <summary>
	/// Because stage does not derive from MonoBehaviour, Unity never calls these Start and Update
	/// methods; they are ordinary private methods with empty bodies.
	/// </summary>
	void Start () {
	
	}
	
	void Update () {
	
	}
}

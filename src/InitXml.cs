/*
 * Loads the game's data tables from XML text assets under Unity's Resources folder into in-memory
 * dictionaries, one dictionary per table, when the component wakes. Awake calls the loaders in a
 * fixed order. Each loader reads one asset, walks the root element's children, copies named
 * attributes into a new row object and adds it under its id. Most asset paths are built from the
 * shared mydata folder prefix, which itemXml and kejixml may reassign after a language check, so
 * loaders that run after them use the prefix they leave. Other code reads the tables through the
 * public fields or the matching get_ methods, and two helpers split pipe-separated number lists.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using System.Text;

/// <summary>
/// Other scripts need a reference to this component to reach the tables. The tables live on the
/// instance, so two InitXml components would each load and keep their own copies.
/// </summary>
public class InitXml : MonoBehaviour
{
    /// <summary>
    /// The language table is the only one keyed by a string, taken from each row's key attribute;
    /// every other table is keyed by a parsed integer id.
    /// </summary>
    public Dictionary<string, landic> lan_dic = new Dictionary<string, landic>();
    public Dictionary<int, daydic> day_dic = new Dictionary<int, daydic>();
    public Dictionary<int, juqingdic> juqing_dic = new Dictionary<int, juqingdic>();
    public Dictionary<int, datidic> dati_dic = new Dictionary<int, datidic>();
    public Dictionary<int, zhandoutishidic> zhandoutishi_dic = new Dictionary<int, zhandoutishidic>();
    public Dictionary<int, jinengdic> jineng_dic = new Dictionary<int, jinengdic>();
    public Dictionary<int, initattributedic> initattribute_dic = new Dictionary<int, initattributedic>();
    public Dictionary<int, shoppingdic> shopping_dic = new Dictionary<int, shoppingdic>();
    public Dictionary<int, yindaodic> yindao_dic = new Dictionary<int, yindaodic>();
    /// <summary>
    /// Filled by tianfuxml, which parses the same skillconditionID asset that jinengxml uses, so
    /// both tables are keyed by the same ID values.
    /// </summary>
    public Dictionary<int, tianfudic> tianfu_dic = new Dictionary<int, tianfudic>();
    public Dictionary<int, zhiyedic> zhiye_dic = new Dictionary<int, zhiyedic>();
    public Dictionary<int, kejidic> keji_dic = new Dictionary<int, kejidic>();
    public Dictionary<int, variationdic> variation_dic = new Dictionary<int, variationdic>();
    public Dictionary<int, buffconditiondic> buffcondition_dic = new Dictionary<int, buffconditiondic>();
    public Dictionary<int, buffdic> buff_dic = new Dictionary<int, buffdic>();
    public Dictionary<int, jobdic> job_dic = new Dictionary<int, jobdic>();
    public Dictionary<int, shangrendic> shangren_dic = new Dictionary<int, shangrendic>();
    public Dictionary<int, monsterdic> monster_dic = new Dictionary<int, monsterdic>();
    public Dictionary<int, mapxiaodic> mapxiao_dic = new Dictionary<int, mapxiaodic>();
    public Dictionary<int, mapsourcedic> mapsource_dic = new Dictionary<int, mapsourcedic>();
    public Dictionary<int, yushidic> yushi_dic = new Dictionary<int, yushidic>();
    public Dictionary<int, cesuodic> cesuo_dic = new Dictionary<int, cesuodic>();
    public Dictionary<int, cookdic> cook_dic = new Dictionary<int, cookdic>();
    public Dictionary<int, muchangdic> muchang_dic = new Dictionary<int, muchangdic>();
    public Dictionary<int, maketabledic> maketable_dic = new Dictionary<int, maketabledic>();
    public Dictionary<int, chujudic> chuju_dic = new Dictionary<int, chujudic>();
    /// <summary>
    /// Filled by itemXml; when the asset repeats an id, only the first row with that id is kept.
    /// </summary>
    public Dictionary<int, itemdic> item_dic = new Dictionary<int, itemdic>();
    public Dictionary<int, beddic> bed_dic = new Dictionary<int, beddic>();
    public Dictionary<int, buildingdic> building_dic = new Dictionary<int, buildingdic>();
    public Dictionary<int, attributedic> attribute_dic = new Dictionary<int, attributedic>();
    /// <summary>
    /// Folder prefix inside Resources for most loaders: with "data2", lanxml loads "data2/lan" and
    /// datixml loads "data2/dati/chuzhong". Changing it before a loader runs sends that loader to
    /// another folder.
    /// </summary>
    public string mydata = "data2";
    /// <summary>
    /// Unity calls this once when the component is loaded. The loaders run one after another, so an
    /// exception in any of them (a missing asset, a missing attribute, a bad number or a duplicate
    /// id) ends Awake and leaves every table after it empty. Scripts that read these tables from
    /// their own Awake depend on script execution order. Components present when the scene loads
    /// see the filled tables from Start onward.
    /// </summary>
    void Awake()
    {
        // The field is public and serialized, so Unity applies any Inspector value before Awake;
        // this assignment makes the prefix "data2" whatever that value was.
        mydata = "data2";
		lanxml ();
		dayxml();
		// itemXml runs after only lanxml and dayxml, so any prefix it sets through the language
		// check is the one every later loader uses.
		itemXml();
		datixml();
		juqingxml();
		zhandoutishixml();
		jinengxml();
		initattributexml();
		shoppingxml();
		yindaoxml();
		zhiyexml();
		// kejixml repeats the language check; loaders called after it read whatever prefix it
		// leaves.
		kejixml();
		variationxml();
		buffconditionxml();
		buffxml();
		jobxml();
		shangrenxml();
		monsterxml();
		mapxiaoxml();
		mapsourcexml();
		yushixml();
		cesuoxml();
		cookxml();
		bedxml();
		buildingxml();
		attributexml();
		chujuxml();
		maketablexml();
		muchangxml();
    }
	/// <summary>
	/// Each getter returns the live dictionary held by this component, not a copy. A caller that
	/// adds or removes rows changes the table that every other reader sees.
	/// </summary>
	public Dictionary<string,landic> get_lan_dic(){
		return this.lan_dic;
	}
	public Dictionary<int,daydic> get_day_dic(){
		return day_dic;
	}
	public Dictionary<int,juqingdic> get_juqing_dic(){
		return juqing_dic;
	}
	public Dictionary<int,datidic> get_dati_dic(){
		return dati_dic;
	}
	public Dictionary<int,zhandoutishidic> get_zhandoutishi_dic(){
		return zhandoutishi_dic;
	}
	public Dictionary<int,jinengdic> get_jineng_dic(){
		return jineng_dic;
	}
	public Dictionary<int,initattributedic> get_initattribute_dic(){
		return initattribute_dic;
	}
	public Dictionary<int,shoppingdic> get_shopping_dic(){
		return shopping_dic;
	}
	public Dictionary<int,yindaodic> get_yindao_dic(){
		return yindao_dic;
	}
	public Dictionary<int,tianfudic> get_tianfu_dic(){
		return tianfu_dic;
	}
	public Dictionary<int,zhiyedic> get_zhiye_dic(){
		return zhiye_dic;
	}
	public Dictionary<int,kejidic> get_keji_dic(){
		return keji_dic;
	}
    public Dictionary<int, variationdic> get_variation_dic()
    {
        return variation_dic;
    }
    public Dictionary<int, buffconditiondic> get_buffcondition_dic()
    {
        return buffcondition_dic;
    }
    public Dictionary<int, buffdic> get_buff_dic()
    {
        return buff_dic;
    }
	public Dictionary<int,jobdic> get_job_dic(){
		return job_dic;
	}
	public Dictionary<int,shangrendic> get_shangren_dic(){
		return shangren_dic;
	}
    public Dictionary<int, monsterdic> get_monster_dic()
    {
        return monster_dic;
    }
	public Dictionary<int,mapxiaodic> get_mapxiao_dic(){
		return mapxiao_dic;
	}
	public Dictionary<int,mapsourcedic> get_mapsource_dic(){
		return mapsource_dic;
	}
	public Dictionary<int,yushidic> get_yushi_dic(){
		return yushi_dic;
	}
	public Dictionary<int,cesuodic> get_cesuo_dic(){
		return cesuo_dic;
	}
	public Dictionary<int,cookdic> get_cook_dic(){
		return cook_dic;
	}
	public Dictionary<int,muchangdic> get_muchang_dic(){
		return muchang_dic;
	}
	public Dictionary<int,maketabledic> get_maketable_dic(){
		return maketable_dic;
	}
	public Dictionary<int,chujudic> get_chuju_dic(){
		return chuju_dic;
	}
	public Dictionary<int,attributedic> get_attribute_dic(){
		return attribute_dic;
	}
	public Dictionary<int,beddic> get_bed_dic(){
		return bed_dic;
	}
	public Dictionary<int,buildingdic> get_building_dic(){
		return building_dic;
	}
	public Dictionary<int,itemdic> get_itemdic(){
		return item_dic;
	}
	/// <summary>
	/// The item row of that id; an unknown id throws KeyNotFoundException.
	/// </summary>
	public itemdic get_itemdic_byID(int id){
		return item_dic[id];
	}
	/// <summary>
	/// Reads the lan asset into lan_dic. Each child element of the root becomes one landic holding
	/// the key, en and jap attributes, stored under its key string.
	/// </summary>
	public void lanxml()
	{
		// Resources.Load returns null when no asset exists at that path or it is not a TextAsset;
		// reading myAsset.text below then throws NullReferenceException.
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+ "/lan", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		// LoadXml throws XmlException when the text is not well-formed XML, before any row is
		// added.
		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		// Only the root's direct children are visited, and each must be an element carrying the
		// attributes. A comment or text node here has null Attributes, so the next lookup throws.
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{

			landic myfun = new landic();

			// GetNamedItem returns null when the attribute is absent, so every row must carry key,
			// en and jap. One missing attribute throws NullReferenceException and stops the load.
			string ID = xNode.Attributes.GetNamedItem("key").Value;

			myfun.key = ID;
			string en = xNode.Attributes.GetNamedItem("en").Value;
			myfun.en = en;

			string jap = xNode.Attributes.GetNamedItem("jap").Value;
			myfun.jap = jap;

			// Dictionary.Add throws ArgumentException on a repeated key, so two rows with the same
			// key abort this loader and the rest of Awake.
			lan_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Builds day_dic from the day asset, one daydic per child element with its id, shangrenId,
	/// taps and shangrenMsg.
	/// </summary>
	public void dayxml()
	{
		// This path is fixed to the data folder and does not use mydata, so changing the prefix
		// does not change which day asset is read.
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load("data/day", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			daydic myfun = new daydic ();

			// int.Parse throws FormatException for non-numeric text and OverflowException outside
			// the int range; either one ends the load.
			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);

			myfun.id = ID;
			int shangrenid = int.Parse(xNode.Attributes.GetNamedItem("shangrenId").Value);
			myfun.shangrenid = shangrenid;

			string taps = xNode.Attributes.GetNamedItem("taps").Value;
			myfun.taps = taps;
			string shangrenMsg = xNode.Attributes.GetNamedItem("shangrenMsg").Value;
			myfun.shangrenMsg = shangrenMsg;
			day_dic.Add (ID, myfun);
		}
	}

	/// <summary>
	/// Fills juqing_dic from the juqing asset with each row's id and des text.
	/// </summary>
	public void juqingxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/juqing", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			juqingdic myfun = new juqingdic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);

			myfun.ID = ID;
			string des = xNode.Attributes.GetNamedItem("des").Value;
			myfun.Des = des;

			juqing_dic.Add (ID, myfun);

		}
	}
	/// <summary>
	/// Loads the question table from the dati/chuzhong asset under the prefix; each row keeps its
	/// question text and four answer strings.
	/// </summary>
	public void datixml()
	{
		// Unlike the other loaders, this one replaces its dictionary first. Calling it again
		// therefore rebuilds the table instead of throwing on ids already present. Any reference
		// obtained earlier from get_dati_dic still points at the old dictionary.
		dati_dic = new Dictionary<int,datidic> ();

		string a = mydata + "/dati/chuzhong";

		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(a, typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			datidic myfun = new datidic ();

			// The id column here is the upper-case ID. GetNamedItem matches names
			// case-sensitively, so a row written with id instead counts as missing.
			int ID = int.Parse(xNode.Attributes.GetNamedItem("ID").Value);

			myfun.ID = ID;
			string question = xNode.Attributes.GetNamedItem("Question").Value;
			myfun.Question = question;
			// Besides the Question field, the same text is also added to the row's question_dic
			// collection.
			myfun.question_dic.Add(question);
			string answer1 = xNode.Attributes.GetNamedItem("Answer1").Value;
			myfun.Answer1 = answer1;
			string answer2 = xNode.Attributes.GetNamedItem("Answer2").Value;
			myfun.Answer2 = answer2;
			string answer3 = xNode.Attributes.GetNamedItem("Answer3").Value;
			myfun.Answer3 = answer3;
			string answer4 = xNode.Attributes.GetNamedItem("Answer4").Value;
			myfun.Answer4 = answer4;
			dati_dic.Add (ID, myfun);

		}
	}




	//战斗提示
	public void zhandoutishixml()
	{
		// Reads the attwords asset into zhandoutishi_dic. Each row needs id, name, buffid and all
		// sixteen columns from des1 to des16; any one missing stops the load.
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/attwords", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			zhandoutishidic myfun = new zhandoutishidic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);

			myfun.id = ID;
			string name = xNode.Attributes.GetNamedItem("name").Value;
			myfun.name = name;
			// buffid is kept as raw text, so any splitting of it is left to whoever reads the row.
			string buffid = xNode.Attributes.GetNamedItem("buffid").Value;
			myfun.buffid = buffid;
			string des1 = xNode.Attributes.GetNamedItem("des1").Value;
			myfun.des1 = des1;
			string des2 = xNode.Attributes.GetNamedItem("des2").Value;
			myfun.des2 = des2;
			string des3 = xNode.Attributes.GetNamedItem("des3").Value;
			myfun.des3 = des3;
			string des4 = xNode.Attributes.GetNamedItem("des4").Value;
			myfun.des4 = des4;
			string des5 = xNode.Attributes.GetNamedItem("des5").Value;
			myfun.des5 = des5;
			string des6 = xNode.Attributes.GetNamedItem("des6").Value;
			myfun.des6 = des6;
			string des7 = xNode.Attributes.GetNamedItem("des7").Value;
			myfun.des7 = des7;
			string des8 = xNode.Attributes.GetNamedItem("des8").Value;
			myfun.des8 = des8;
			string des9 = xNode.Attributes.GetNamedItem("des9").Value;
			myfun.des9 = des9;
			string des10 = xNode.Attributes.GetNamedItem("des10").Value;
			myfun.des10 = des10;
			string des11 = xNode.Attributes.GetNamedItem("des11").Value;
			myfun.des11 = des11;
			string des12 = xNode.Attributes.GetNamedItem("des12").Value;
			myfun.des12 = des12;
			string des13 = xNode.Attributes.GetNamedItem("des13").Value;
			myfun.des13 = des13;
			string des14 = xNode.Attributes.GetNamedItem("des14").Value;
			myfun.des14 = des14;
			string des15 = xNode.Attributes.GetNamedItem("des15").Value;
			myfun.des15 = des15;
			string des16 = xNode.Attributes.GetNamedItem("des16").Value;
			myfun.des16 = des16;
			zhandoutishi_dic.Add (ID, myfun);

		}
	}
	//技能
	public void jinengxml()
	{
		// Builds jineng_dic from the skillconditionID asset, parsing the numeric columns with
		// int.Parse and keeping name, skill and Figure as text.
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata + "/skillconditionID", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			jinengdic myfun = new jinengdic ();
			int ID = int.Parse(xNode.Attributes.GetNamedItem("ID").Value);

			myfun.ID = ID;
			int skillbuffID = int.Parse(xNode.Attributes.GetNamedItem("skillbuffID").Value);
			myfun.skillbuffID = skillbuffID;
			int starlevel = int.Parse(xNode.Attributes.GetNamedItem("level").Value);
			myfun.level = starlevel;
			int par = int.Parse(xNode.Attributes.GetNamedItem("par").Value);
			myfun.par = par;
			int Percentage = int.Parse(xNode.Attributes.GetNamedItem("Percentage").Value);
			myfun.Percentage = Percentage;
			int attribute = int.Parse(xNode.Attributes.GetNamedItem("attribute").Value);
			myfun.attribute = attribute;
			int Front = int.Parse(xNode.Attributes.GetNamedItem("Front").Value);
			myfun.Front = Front;
			string name =  xNode.Attributes.GetNamedItem("name").Value;
			myfun.name = name;
			string skill =  xNode.Attributes.GetNamedItem("skill").Value;
			myfun.skill = skill;
			string Figure =  xNode.Attributes.GetNamedItem("Figure").Value;
			myfun.Figure = Figure;

			jineng_dic.Add (ID, myfun);
		}
	}
	//获得点数
	public void initattributexml()
	{
		// Reads the initial asset: each row pairs an integer initial value with its shuxing text
		// under the row id.
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/initial", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			initattributedic myfun = new initattributedic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);

			myfun.id = ID;
			int initial = int.Parse(xNode.Attributes.GetNamedItem("initial").Value);
			myfun.initial = initial;
			string shuxing = xNode.Attributes.GetNamedItem("shuxing").Value;
			myfun.shuxing = shuxing;

			initattribute_dic.Add (ID, myfun);

		}
	}
	/// <summary>
	/// Fills shopping_dic from the shopping asset. Price is parsed as an integer, while itemid
	/// stays text.
	/// </summary>
	public void shoppingxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/shopping", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);//加载Xml文件

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			shoppingdic myfun = new shoppingdic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);

			myfun.id = ID;
			int Price = int.Parse(xNode.Attributes.GetNamedItem("Price").Value);
			myfun.Price = Price;
			string name = xNode.Attributes.GetNamedItem("name").Value;
			myfun.name = name;
			string pic = xNode.Attributes.GetNamedItem("pic").Value;
			myfun.pic = pic;
			string words = xNode.Attributes.GetNamedItem("words").Value;
			myfun.words = words;
			string itemid = xNode.Attributes.GetNamedItem("itemid").Value;
			myfun.itemid = itemid;

			shopping_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Reads yindao rows with a name, a brief and two picture strings under each id.
	/// </summary>
	public void yindaoxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/yindao", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			yindaodic myfun = new yindaodic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);

			myfun.id = ID;
			string name = xNode.Attributes.GetNamedItem("name").Value;
			myfun.name = name;
			string picture1 = xNode.Attributes.GetNamedItem("picture1").Value;
			myfun.picture1 = picture1;
			string brief = xNode.Attributes.GetNamedItem("brief").Value;
			myfun.brief = brief;
			string picture2 = xNode.Attributes.GetNamedItem("picture2").Value;
			myfun.picture2 = picture2;

			yindao_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Parses the same skillconditionID asset as jinengxml into tianfudic rows, reading the same
	/// ten columns in another order. Every row is added with Add, so calling this a second time
	/// throws on the first repeated id.
	/// </summary>
	public void tianfuxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata + "/skillconditionID", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			tianfudic myfun = new tianfudic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("ID").Value);

			myfun.ID = ID;
			int skillbuffID = int.Parse(xNode.Attributes.GetNamedItem("skillbuffID").Value);
			myfun.skillbuffID = skillbuffID;
			string name = xNode.Attributes.GetNamedItem("name").Value;
			myfun.name = name;
			string skill = xNode.Attributes.GetNamedItem("skill").Value;
			myfun.skill = skill;
			int level = int.Parse(xNode.Attributes.GetNamedItem("level").Value);
			myfun.level = level;
			int par = int.Parse(xNode.Attributes.GetNamedItem("par").Value);
			myfun.par = par;
			int Percentage = int.Parse(xNode.Attributes.GetNamedItem("Percentage").Value);
			myfun.Percentage = Percentage;
			int attribute = int.Parse(xNode.Attributes.GetNamedItem("attribute").Value);
			myfun.attribute = attribute;
			string Figure = xNode.Attributes.GetNamedItem("Figure").Value;
			myfun.Figure = Figure;
			int Front = int.Parse(xNode.Attributes.GetNamedItem("Front").Value);
			myfun.Front = Front;

			tianfu_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Loads zhiye rows and keeps every column except id as raw text, including skillid and itemid.
	/// </summary>
	public void zhiyexml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/zhiye", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);//加载Xml文件

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			zhiyedic myfun = new zhiyedic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);

			myfun.id = ID;
			string name = xNode.Attributes.GetNamedItem("name").Value;
			myfun.name = name;
			string Occupation = xNode.Attributes.GetNamedItem("Occupation").Value;
			myfun.Occupation = Occupation;
			string initialattribute = xNode.Attributes.GetNamedItem("initialattribute").Value;
			myfun.initialattribute = initialattribute;
			string talentname = xNode.Attributes.GetNamedItem("talentname").Value;
			myfun.talentname = talentname;
			string talent = xNode.Attributes.GetNamedItem("talent").Value;
			myfun.talent = talent;
			string skillid = xNode.Attributes.GetNamedItem("skillid").Value;
			myfun.skillid = skillid;
			string itemid = xNode.Attributes.GetNamedItem("itemid").Value;
			myfun.itemid = itemid;
			string item = xNode.Attributes.GetNamedItem("item").Value;
			myfun.item = item;
			string talentpicture = xNode.Attributes.GetNamedItem("talentpicture").Value;
			myfun.talentpicture = talentpicture;

			zhiye_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Loads keji_dic after the language check below.
	/// </summary>
	public void kejixml()
	{
		// When fenge.checklan() returns "en", the prefix becomes "data2" before the asset path is
		// built; any other result leaves mydata unchanged. The field keeps the value, so loaders
		// called later also use it.
		if (fenge.checklan () == "en") {
			mydata="data2";
		}
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/keji", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);//加载Xml文件

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			kejidic myfun = new kejidic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);

			myfun.id = ID;
			int level = int.Parse(xNode.Attributes.GetNamedItem("level").Value);
			myfun.level = level;
			int type = int.Parse(xNode.Attributes.GetNamedItem("type").Value);
			myfun.type = type;
			int bigType = int.Parse(xNode.Attributes.GetNamedItem("bigType").Value);
			myfun.bigType = bigType;
			int funcNum = int.Parse(xNode.Attributes.GetNamedItem("funcNum").Value);
			myfun.funcNum = funcNum;
			int timeLen = int.Parse(xNode.Attributes.GetNamedItem("needTime").Value);
			myfun.needTime = timeLen;
			int kejiyou = int.Parse(xNode.Attributes.GetNamedItem("keji").Value);
			myfun.keji = kejiyou;


			// These columns go into locals first and are assigned below. needName ends up in
			// needcailiao, attributeNum and zidan are parsed as integers, and the rest stay text.
			string name = xNode.Attributes.GetNamedItem("name").Value;
			string attribute = xNode.Attributes.GetNamedItem("attribute").Value;
			int attributenum = int.Parse(xNode.Attributes.GetNamedItem("attributeNum").Value);
			string needItems = xNode.Attributes.GetNamedItem("needName").Value;
			string describe = xNode.Attributes.GetNamedItem("describe").Value;
			string condition = xNode.Attributes.GetNamedItem("otherCondition").Value;
			string picture = xNode.Attributes.GetNamedItem("picture").Value;
			int zidan = int.Parse(xNode.Attributes.GetNamedItem("zidan").Value);

			myfun.name = name;
			myfun.attribute = attribute;
			myfun.attributeNum = attributenum;
			myfun.needcailiao = needItems;
			myfun.describe = describe;
			myfun.otherCondition = condition;
			myfun.picture = picture;
			myfun.zidan = zidan;


			keji_dic.Add (ID, myfun);
		}
	}
    /// <summary>
    /// Builds variation_dic. Every column after id is kept as text, including the six state and two
    /// buff columns, and all of them must be present.
    /// </summary>
    public void variationxml()
    {
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/variation", typeof(TextAsset));
        XmlDocument xDoc = new XmlDocument();

        xDoc.LoadXml(myAsset.text);

        XmlNode xRoot = xDoc.DocumentElement;
        foreach (XmlNode xNode in xRoot.ChildNodes)
        {
            variationdic myfun = new variationdic();

            int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


            myfun.ID = ID;
            string name = xNode.Attributes.GetNamedItem("name").Value;
            myfun.name = name;
            string position = xNode.Attributes.GetNamedItem("position").Value;
            myfun.position = position;
            string picture = xNode.Attributes.GetNamedItem("picture").Value;
            myfun.picture = picture;
            string brief1 = xNode.Attributes.GetNamedItem("brief1").Value;
            myfun.brief1 = brief1;
            string brief2 = xNode.Attributes.GetNamedItem("brief2").Value;
            myfun.brief2 = brief2;
            string state1 = xNode.Attributes.GetNamedItem("state1").Value;
            myfun.state1 = state1;
            string state2 = xNode.Attributes.GetNamedItem("state2").Value;
            myfun.state2 = state2;
            string state3 = xNode.Attributes.GetNamedItem("state3").Value;
            myfun.state3 = state3;
            string state4 = xNode.Attributes.GetNamedItem("state4").Value;
            myfun.state4 = state4;
            string state5 = xNode.Attributes.GetNamedItem("state5").Value;
            myfun.state5 = state5;
            string state6 = xNode.Attributes.GetNamedItem("state6").Value;
            myfun.state6 = state6;
            string buff1 = xNode.Attributes.GetNamedItem("buff1").Value;
            myfun.buff1 = buff1;
            string buff2 = xNode.Attributes.GetNamedItem("buff2").Value;
            myfun.buff2 = buff2;
            string hierarchy = xNode.Attributes.GetNamedItem("hierarchy").Value;
            myfun.hierarchy = hierarchy;
            
            variation_dic.Add(ID, myfun);
        }
    }
    /// <summary>
    /// Reads buffconditionID rows keyed by the upper-case ID attribute; every column except
    /// bakzijikan is parsed as an integer.
    /// </summary>
    public void buffconditionxml()
    {
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata + "/buffconditionID", typeof(TextAsset));
        XmlDocument xDoc = new XmlDocument();

        xDoc.LoadXml(myAsset.text);

        XmlNode xRoot = xDoc.DocumentElement;
        foreach (XmlNode xNode in xRoot.ChildNodes)
        {
            buffconditiondic myfun = new buffconditiondic();

            int ID = int.Parse(xNode.Attributes.GetNamedItem("ID").Value);


            myfun.ID = ID;
            int buffID = int.Parse(xNode.Attributes.GetNamedItem("buffID").Value);
            myfun.buffID = buffID;
            int round = int.Parse(xNode.Attributes.GetNamedItem("round").Value);
            myfun.round = round;
            int hour = int.Parse(xNode.Attributes.GetNamedItem("hour").Value);
            myfun.hour = hour;
            int par = int.Parse(xNode.Attributes.GetNamedItem("par").Value);
            myfun.par = par;
            int attribute = int.Parse(xNode.Attributes.GetNamedItem("attribute").Value);
            myfun.attribute = attribute;
            string bakzijikan = xNode.Attributes.GetNamedItem("bakzijikan").Value;
            myfun.bakzijikan = bakzijikan;
            

            buffcondition_dic.Add(ID, myfun);
        }
    }
    /// <summary>
    /// Fills buff_dic with each buff's name and two description strings.
    /// </summary>
    public void buffxml()
    {
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata + "/buff", typeof(TextAsset));
        XmlDocument xDoc = new XmlDocument();

        xDoc.LoadXml(myAsset.text);

        XmlNode xRoot = xDoc.DocumentElement;
        foreach (XmlNode xNode in xRoot.ChildNodes)
        {
            buffdic myfun = new buffdic();

            int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


            myfun.id = ID;
            string name = xNode.Attributes.GetNamedItem("name").Value;
            myfun.name = name;
            string des1 = xNode.Attributes.GetNamedItem("des1").Value;
            myfun.des1 = des1;
            string des2 = xNode.Attributes.GetNamedItem("des2").Value;
            myfun.des2 = des2;

            buff_dic.Add(ID, myfun);
        }
    }
	/// <summary>
	/// Loads job rows. The npc column becomes Name; skillid, monsterid, close, repeat and
	/// predecessors are integers; the item, button, openid, mapIds, des and attribute columns stay
	/// text.
	/// </summary>
	public void jobxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/job", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			jobdic myfun = new jobdic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			string name = xNode.Attributes.GetNamedItem("npc").Value;
			myfun.Name = name;
			string needitemid = xNode.Attributes.GetNamedItem("needitemid").Value;
			myfun.needitemid = needitemid;
			int skillid = int.Parse(xNode.Attributes.GetNamedItem("skillid").Value);
			myfun.skillid = skillid;
			
			string jieguo1 = xNode.Attributes.GetNamedItem("itemid1").Value;
			myfun.itemid1 = jieguo1;
			string jieguo2 = xNode.Attributes.GetNamedItem("itemid2").Value;
			myfun.itemid2 = jieguo2;
			string jieguo3 = xNode.Attributes.GetNamedItem("itemid3").Value;
			myfun.itemid3 = jieguo3;
			string btn1 = xNode.Attributes.GetNamedItem("Buttontext1").Value;
			myfun.Buttontext1 = btn1;
			string btn2 = xNode.Attributes.GetNamedItem("Buttontext2").Value;
			myfun.Buttontext2 = btn2;
			string btn3 = xNode.Attributes.GetNamedItem("Buttontext3").Value;
			myfun.Buttontext3 = btn3;
			int monsterid = int.Parse(xNode.Attributes.GetNamedItem("monsterid").Value);
			myfun.monsterid = monsterid;
			string openid = xNode.Attributes.GetNamedItem("openid").Value;
			myfun.openid = openid;
			string mapids = xNode.Attributes.GetNamedItem("mapIds").Value;
			myfun.mapIds = mapids;
			int close = int.Parse(xNode.Attributes.GetNamedItem("close").Value);
			myfun.close = close;

			string des1 = xNode.Attributes.GetNamedItem("des1").Value;
			myfun.des1 = des1;
			string des2 = xNode.Attributes.GetNamedItem("des2").Value;
			myfun.des2 = des2;
			string des3 = xNode.Attributes.GetNamedItem("des3").Value;
			myfun.des3 = des3;
			string des4 = xNode.Attributes.GetNamedItem("des4").Value;
			myfun.des4 = des4;
			string attribute = xNode.Attributes.GetNamedItem("attribute").Value;
			myfun.attribute = attribute;
			int repeat = int.Parse(xNode.Attributes.GetNamedItem("repeat").Value);
			myfun.repeat = repeat;
			int predecessors = int.Parse(xNode.Attributes.GetNamedItem("predecessors").Value);
			myfun.predecessors = predecessors;

			job_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Builds shangren_dic. The itemid column is stored as itemids text, and Number and the four
	/// season columns are parsed as integers. Attribute names must match exactly as written,
	/// including the capital A in Autumn.
	/// </summary>
	public void shangrenxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/shangren", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);//加载Xml文件

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			shangrendic myfun = new shangrendic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			string name = xNode.Attributes.GetNamedItem("name").Value;
			myfun.Name = name;
			string itemids = xNode.Attributes.GetNamedItem("itemid").Value;
			myfun.itemids = itemids;
			int number = int.Parse(xNode.Attributes.GetNamedItem("Number").Value);
			myfun.Number = number;
			int summer = int.Parse(xNode.Attributes.GetNamedItem("summer").Value);

            myfun.summer = summer;
			int spring = int.Parse(xNode.Attributes.GetNamedItem("spring").Value);

            myfun.spring = spring;
			int Autumn = int.Parse(xNode.Attributes.GetNamedItem("Autumn").Value);

			myfun.Autumn = Autumn;
			int winter = int.Parse(xNode.Attributes.GetNamedItem("winter").Value);

            myfun.winter = winter;
			string demand = xNode.Attributes.GetNamedItem("demand").Value;
			myfun.demand = demand;
			string speak = xNode.Attributes.GetNamedItem("speak").Value;
			myfun.speak = speak;


			shangren_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Reads the monster asset into monster_dic with combat stats as integers, speed as a float and
	/// the three drop columns kept as text.
	/// </summary>
	public void monsterxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata + "/monster", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			monsterdic myfun = new monsterdic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			int model = int.Parse(xNode.Attributes.GetNamedItem("model").Value);
			myfun.model = model;
			string name = xNode.Attributes.GetNamedItem("name").Value;
			myfun.Name = name;
			int hp = int.Parse(xNode.Attributes.GetNamedItem("hp").Value);
			myfun.hp = hp;
			int atk = int.Parse(xNode.Attributes.GetNamedItem("atk").Value);
			myfun.atk = atk;
			int atkRange = int.Parse(xNode.Attributes.GetNamedItem("atkRange").Value);
			myfun.atkRange = atkRange;
			// float.Parse without a culture uses the current culture's number format. A value such
			// as 1.5 is read as intended only where the decimal separator is a dot; elsewhere it
			// may throw or yield a different number.
			float speed = float.Parse(xNode.Attributes.GetNamedItem("speed").Value);
			myfun.speed = speed;
			int distance = int.Parse(xNode.Attributes.GetNamedItem("distance").Value);
			myfun.distance = distance;

			string dropItemID = xNode.Attributes.GetNamedItem("dropItemID").Value;
			myfun.dropItemID = dropItemID;
			string dropMostNum = xNode.Attributes.GetNamedItem("dropMostNum").Value;
			myfun.dropMostNum = dropMostNum;
			string dropPercent = xNode.Attributes.GetNamedItem("dropPercent").Value;
			myfun.dropPercent = dropPercent;
			int defenceA = int.Parse(xNode.Attributes.GetNamedItem("defenceA").Value);
			myfun.defenceA = defenceA;
			int defenceB = int.Parse(xNode.Attributes.GetNamedItem("defenceB").Value);
			myfun.defenceB = defenceB;
			int defenceMagic = int.Parse(xNode.Attributes.GetNamedItem("defenceMagic").Value);
			myfun.defenceMagic = defenceMagic;


			monster_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Builds mapxiao_dic, merging each row's XML crop counts with any saved override from
	/// PlayerPrefs. It turns the count and speed strings into integer lists through
	/// fenge.str_to_int.
	/// </summary>
	public void mapxiaoxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/mapxiao", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			mapxiaodic myfun = new mapxiaodic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			// The display name comes from the mingzi column.
			string name = xNode.Attributes.GetNamedItem("mingzi").Value;
			myfun.Name = name;
			int fenzu = int.Parse(xNode.Attributes.GetNamedItem("fenzu").Value);
			myfun.fenzu = fenzu;
			int jobid = int.Parse(xNode.Attributes.GetNamedItem("jobid").Value);
			myfun.jobid = jobid;
			string addressIcon = xNode.Attributes.GetNamedItem("addressIcon").Value;
			myfun.addressIcon = addressIcon;
			// needNum is read twice, here into needNum and again further down into 耐久, so both
			// fields hold the same text.
			string needthing = xNode.Attributes.GetNamedItem("needNum").Value;
			myfun.needNum = needthing;
			int time = int.Parse(xNode.Attributes.GetNamedItem("perActionNeedTime").Value);
			myfun.perActionNeedTime = time;
			string zuowu = xNode.Attributes.GetNamedItem("sourceTotalNum").Value;
			myfun.sourceTotalNum = zuowu;
			//判断是否改变过作物数量
			if (PlayerPrefs.GetString ("smallmap/" + ID + "/作物数").Length > 0) {
				zuowu =  PlayerPrefs.GetString ("smallmap/" + ID + "/作物数");
				myfun.sourceTotalNum = PlayerPrefs.GetString ("smallmap/" + ID + "/作物数");
			}
			// The XML value is read again so that sourceTotalNumOld keeps the asset's count even
			// when a saved value replaced sourceTotalNum.
			string zuowuold = xNode.Attributes.GetNamedItem("sourceTotalNum").Value;
			myfun.sourceTotalNumOld = zuowuold;
			string zuowuspeed = xNode.Attributes.GetNamedItem("sourceGrowSpeed").Value;
			myfun.sourceGrowSpeed = zuowuspeed;


			// TotalList is built from zuowu, which holds the saved count when one exists, while
			// TotalListOld is built from the XML count. With no saved value, both lists come from
			// identical text.
			List<int> zuowulist = fenge.str_to_int (zuowu);
			myfun.TotalList = zuowulist;
			List<int> zuowulistold = fenge.str_to_int (zuowuold);
			myfun.TotalListOld = zuowulistold;
			List<int> zuowuspeedlist = fenge.str_to_int (zuowuspeed);
			myfun.sourceGrowSpeedList = zuowuspeedlist;
		
			string zuowuname = xNode.Attributes.GetNamedItem("sourcePerGetName").Value;
			myfun.sourcePerGetName = zuowuname;
			string Property = xNode.Attributes.GetNamedItem("needPropertyType").Value;
			myfun.needPropertType = Property;
			string neednum = xNode.Attributes.GetNamedItem("needNum").Value;
			myfun.耐久 = neednum;
			string getid = xNode.Attributes.GetNamedItem("sourcePerGetID").Value;
			myfun.获得物品 = getid;

			string monsterid = xNode.Attributes.GetNamedItem("monsterid").Value;
			myfun.monsterid = monsterid;
			string monsterNum = xNode.Attributes.GetNamedItem("monsterNum").Value;
			myfun.monsterNum = monsterNum;
			string jilv = xNode.Attributes.GetNamedItem("jilv").Value;
			myfun.jilv = jilv;


			string shuaxin = xNode.Attributes.GetNamedItem("shuaxin").Value;
			myfun.shuaxin = shuaxin;

			mapxiao_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Loads yushi rows: bianhao becomes Cailiao, zhouqi is an integer stored in 周期, and productId
	/// becomes HuiFu.
	/// </summary>
	public void yushixml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/yushi", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

			xDoc.LoadXml(myAsset.text);

			XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
			{
				yushidic myfun = new yushidic ();

				int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


				myfun.ID = ID;
				string name = xNode.Attributes.GetNamedItem("mingzi").Value;
				myfun.Name = name;
				string need1 = xNode.Attributes.GetNamedItem("bianhao").Value;
				myfun.Cailiao = need1;
				int zhouqi = int.Parse(xNode.Attributes.GetNamedItem("zhouqi").Value);
				myfun.周期 = zhouqi;
				string huifu = xNode.Attributes.GetNamedItem("productId").Value;
				myfun.HuiFu = huifu;



				yushi_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Reads the MapSources asset. kaiqi, jobid1 and needTime are integers; every other column,
	/// including music, is kept as text.
	/// </summary>
	public void mapsourcexml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/MapSources", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			mapsourcedic myfun = new mapsourcedic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			int kaiqi = int.Parse(xNode.Attributes.GetNamedItem("kaiqi").Value);
			myfun.KaiQi = kaiqi;
			int jobid1 = int.Parse(xNode.Attributes.GetNamedItem("jobid1").Value);
			myfun.jobid1 = jobid1;
			string name = xNode.Attributes.GetNamedItem("name").Value;
			myfun.Name = name;
			string next = xNode.Attributes.GetNamedItem("next").Value;
			myfun.next = next;
			string mapBg = xNode.Attributes.GetNamedItem("mapBg").Value;
			myfun.mapBg = mapBg;
			string addressIcon = xNode.Attributes.GetNamedItem("addressIcon").Value;
			myfun.addressIcon = addressIcon;
			int needTime = int.Parse(xNode.Attributes.GetNamedItem("needTime").Value);
			myfun.needTime = needTime;
			string attributeID = xNode.Attributes.GetNamedItem("attributeID").Value;
			myfun.attributeID = attributeID;
		

			string num = xNode.Attributes.GetNamedItem("num").Value;
			myfun.num = num;
			string name1 = xNode.Attributes.GetNamedItem("sourceName").Value;
			myfun.sourceName = name1;
			string shihuang = xNode.Attributes.GetNamedItem("shihuang").Value;
			myfun.shihuang = shihuang;
			string zhandou = xNode.Attributes.GetNamedItem("zhandou").Value;
			myfun.zhandou = zhandou;
			string npc = xNode.Attributes.GetNamedItem("NPCName").Value;
			myfun.NPCName = npc;
			string npcid = xNode.Attributes.GetNamedItem("npcID").Value;
			myfun.npcID = npcid;
			string content = xNode.Attributes.GetNamedItem("content").Value;
			myfun.content = content;

			string music = xNode.Attributes.GetNamedItem("music").Value;
			myfun.music = music;

			mapsource_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Uses the same row layout as yushixml, plus a tupian column stored as Image.
	/// </summary>
	public void cesuoxml()
	{
		// This loader fetches the asset without a type filter and takes its ToString, which for a
		// TextAsset is its text. A missing asset makes Resources.Load return null, and the
		// ToString call then throws NullReferenceException.
		var myAsset = UnityEngine.Resources.Load(mydata+"/cesuo").ToString();
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset);

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			cesuodic myfun = new cesuodic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			string name = xNode.Attributes.GetNamedItem("mingzi").Value;
			myfun.Name = name;
			string need1 = xNode.Attributes.GetNamedItem("bianhao").Value;
			myfun.Cailiao = need1;
			int zhouqi = int.Parse(xNode.Attributes.GetNamedItem("zhouqi").Value);
			myfun.周期 = zhouqi;
			string tupian = xNode.Attributes.GetNamedItem("tupian").Value;
			myfun.Image = tupian;
			string huifu = xNode.Attributes.GetNamedItem("productId").Value;
			myfun.HuiFu = huifu;



			cesuo_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Besides id and makeid, only needitem1 and neednum3 are read; any other columns in the cook
	/// asset are ignored.
	/// </summary>
	public void cookxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/cook", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);//加载Xml文件

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			cookdic myfun = new cookdic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			int makeid = int.Parse(xNode.Attributes.GetNamedItem("makeid").Value);
			myfun.MakeID = makeid;
			string needitems = xNode.Attributes.GetNamedItem("needitem1").Value;
			myfun.NeedItems = needitems;
			int neednum = int.Parse(xNode.Attributes.GetNamedItem("neednum3").Value);
			myfun.NeedNum = neednum;


			cook_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Reads muchang rows with two product ids, the mingzi name, an integer zhouqi, bianhao as
	/// cailiao and an integer Precondition.
	/// </summary>
	public void muchangxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/muchang", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);//加载Xml文件

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			muchangdic myfun = new muchangdic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			string product1 = xNode.Attributes.GetNamedItem("productId1").Value;
			myfun.ProductId1 = product1;
			string product2 = xNode.Attributes.GetNamedItem("productId2").Value;
			myfun.ProductId2 = product2;
			string name = xNode.Attributes.GetNamedItem("mingzi").Value;
			myfun.Name = name;
			int zhouqi = int.Parse(xNode.Attributes.GetNamedItem("zhouqi").Value);
			myfun.Zhouqi = zhouqi;
			string cailiao = xNode.Attributes.GetNamedItem("bianhao").Value;
			myfun.cailiao = cailiao;
			int Precondition = int.Parse(xNode.Attributes.GetNamedItem("Precondition").Value);
			myfun.Precondition = Precondition;

			// Unlike most loaders, this one skips a repeated id instead of throwing, so the first
			// row with a given id wins. For ids 5, 5, 6 the table ends with two entries and the
			// second 5 row is dropped. The duplicate's attributes are still parsed before this
			// check, so a malformed duplicate still throws.
			if (!muchang_dic.ContainsKey (ID)) {
				
			muchang_dic.Add (ID, myfun);
			}
		}
	}
	/// <summary>
	/// Builds maketable_dic. costtime, productid and productionpremise are integers, and needid is
	/// stored as cailiao text.
	/// </summary>
	public void maketablexml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/maketable", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);//加载Xml文件

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			maketabledic myfun = new maketabledic ();
			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			int costtime = int.Parse(xNode.Attributes.GetNamedItem("costtime").Value);
			myfun.costtime = costtime;
			int productid = int.Parse(xNode.Attributes.GetNamedItem("productid").Value);
			myfun.ProductId = productid;
			string name = xNode.Attributes.GetNamedItem("name").Value;
			myfun.Name = name;
			string des = xNode.Attributes.GetNamedItem("describe").Value;
			myfun.Des = des;
			string cailiao = xNode.Attributes.GetNamedItem("needid").Value;
			myfun.cailiao = cailiao;
			int productionpremise = int.Parse(xNode.Attributes.GetNamedItem("productionpremise").Value);
			myfun.productionpremise = productionpremise;

			// As in muchangxml, a repeated id keeps the first row, and the later row is parsed but
			// discarded.
			if (!maketable_dic.ContainsKey (ID)) {

				maketable_dic.Add (ID, myfun);
			}
		}
	}
	/// <summary>
	/// Loads the chuiju asset into chuju_dic, storing needitems as Cailiao and speed as text.
	/// </summary>
	public void chujuxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/chuiju", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);//加载Xml文件

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			chujudic myfun = new chujudic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			string name = xNode.Attributes.GetNamedItem("name").Value;
			myfun.Name = name;
			string cailiao = xNode.Attributes.GetNamedItem("needitems").Value;
			myfun.Cailiao = cailiao;
			string des = xNode.Attributes.GetNamedItem("describe").Value;
			myfun.Des = des;
			string speed = xNode.Attributes.GetNamedItem("speed").Value;
			myfun.Speed = speed;


			chuju_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Maps each attribute id to its shuxing text, stored as Name.
	/// </summary>
	public void attributexml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/attribute", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);//加载Xml文件

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			attributedic myfun = new attributedic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			string name = xNode.Attributes.GetNamedItem("shuxing").Value;
			myfun.Name = name;


			attribute_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Fills building_dic with the name, needId materials, description and an integer needTime.
	/// </summary>
	public void buildingxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata+"/building", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);//加载Xml文件

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			buildingdic myfun = new buildingdic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			string name = xNode.Attributes.GetNamedItem("name").Value;
			myfun.Name = name;
			string cailiao = xNode.Attributes.GetNamedItem("needId").Value;
			myfun.cailiao = cailiao;
			string des = xNode.Attributes.GetNamedItem("describe").Value;
			myfun.Des = des;
			int needtime = int.Parse(xNode.Attributes.GetNamedItem("needTime").Value);
			myfun.needTime = needtime;


			building_dic.Add (ID, myfun);
		}
	}
	/// <summary>
	/// Reads bed rows: the bed column supplies Name, and cailiao, huifu, xiaohao and miaoshu stay
	/// text.
	/// </summary>
	public void bedxml()
	{
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata + "/bed", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

		xDoc.LoadXml(myAsset.text);//加载Xml文件

		XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
		{
			beddic myfun = new beddic ();

			int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);


			myfun.ID = ID;
			string name = xNode.Attributes.GetNamedItem("bed").Value;
			myfun.Name = name;
			string cailiao = xNode.Attributes.GetNamedItem("cailiao").Value;
			myfun.Cailiao = cailiao;
			string huifu = xNode.Attributes.GetNamedItem("huifu").Value;
			myfun.HuiFu = huifu;
			string xiaohao = xNode.Attributes.GetNamedItem("xiaohao").Value;
			myfun.XiaoHao = xiaohao;
			string des = xNode.Attributes.GetNamedItem("miaoshu").Value;
			myfun.Des = des;


			bed_dic.Add (ID, myfun);
		}
	}

	/// <summary>
	/// Builds item_dic from the item asset under the prefix. It keeps the first row for each id and
	/// logs once the loop has finished.
	/// </summary>
	public void itemXml()//DATA_ITEM表
	{
		// Same language check as kejixml. Because itemXml runs third in Awake, the prefix it
		// leaves is the one every later loader uses.
		if (fenge.checklan () == "en") {
			mydata="data2";
		}
		TextAsset myAsset = (TextAsset)UnityEngine.Resources.Load(mydata + "/item", typeof(TextAsset));
		XmlDocument xDoc = new XmlDocument ();

			xDoc.LoadXml(myAsset.text);//加载Xml文件

			XmlNode xRoot = xDoc.DocumentElement;
		foreach	(XmlNode xNode in xRoot.ChildNodes)
			{
				itemdic myfun = new itemdic ();

				int ID = int.Parse(xNode.Attributes.GetNamedItem("id").Value);

				myfun.ID = ID;
				// The id is parsed and assigned before this check. A row whose id is already
				// present is then dropped without reading its other attributes, so a later
				// duplicate with missing columns does not throw.
				if (item_dic.ContainsKey (ID)) {

				} else {
					string name = xNode.Attributes.GetNamedItem("name").Value;
					myfun.Name = name;
					string des = xNode.Attributes.GetNamedItem("describe").Value;
					myfun.Des = des;
					string icon = xNode.Attributes.GetNamedItem("icon").Value;
					myfun.Icon = icon;
					string type = xNode.Attributes.GetNamedItem("type").Value;
					myfun.Type = type;
					string attackcost = xNode.Attributes.GetNamedItem("Attackcost").Value;
					myfun.Attackcost = attackcost;
					string shuxing = xNode.Attributes.GetNamedItem("Atribute").Value;
					myfun.ShuxingStr = shuxing;

					// Durable, Value, fooddebuffid and foodprobability are the only integer
					// columns; everything else keeps the raw attribute text.
					int nai = int.Parse(xNode.Attributes.GetNamedItem("Durable").Value);
					myfun.耐久 = nai;

					int value = int.Parse(xNode.Attributes.GetNamedItem("Value").Value);
					myfun.value = value;
					string Equipmentattribute = xNode.Attributes.GetNamedItem("Equipmentattribute").Value;
					myfun.Equipmentattribute = Equipmentattribute;
					string buff = xNode.Attributes.GetNamedItem("buffid").Value;
					myfun.buffStr = buff;
					string words = xNode.Attributes.GetNamedItem("words").Value;
					myfun.words = words;

					string colour = xNode.Attributes.GetNamedItem("colour").Value;
					myfun.colour = colour;

					string daojuhong = xNode.Attributes.GetNamedItem("daojuhong").Value;
					myfun.daojuhong = daojuhong;

					int fooddebuffid = int.Parse(xNode.Attributes.GetNamedItem("fooddebuffid").Value);
					myfun.fooddebuffid = fooddebuffid;
					int foodprobability = int.Parse(xNode.Attributes.GetNamedItem("foodprobability").Value);
					myfun.foodprobability = foodprobability;

					item_dic.Add (ID, myfun);
				}
		}
		// The message is logged only when every row parsed; an exception above skips it.
		Debug.Log ("关卡数据载入完毕");
	}


	/// <summary>
	/// Turns a pipe-separated string of integers into a list, or a single integer into a one-item
	/// list. For "3|5|7" the first pipe sits at index 1, neither the start nor the last position,
	/// so the string splits into 3, 5 and 7. For "7" there is no pipe, so the whole text is parsed.
	/// </summary>
	public List<int> str_split_int(string split_str) {
			List<int> resultlist = new List<int> ();
		// Only the first pipe is tested. "|5" and "5|" fall to the else branch, where int.Parse
		// sees the pipe and throws FormatException. An empty string also reaches int.Parse and
		// throws, and null throws on IndexOf.
		if (split_str.IndexOf ("|") > 0 && split_str.IndexOf ("|") < split_str.Length - 1) {
			string[] split_star;
			// Empty pieces are not removed. "3||5" yields an empty middle piece and "3|5|" an
			// empty last one, and int.Parse throws on either.
			split_star = Regex.Split (split_str, @"\|", RegexOptions.IgnoreCase);
			foreach (string s in split_star) {
				resultlist.Add (int.Parse (s));
			}
		} else {
			resultlist.Add (int.Parse (split_str));
		}
		return resultlist;
	}
	/// <summary>
	/// Float counterpart of str_split_int with the same pipe rules. float.Parse follows the current
	/// culture, so "0.5|1.5" splits into 0.5 and 1.5 only where the decimal separator is a dot.
	/// </summary>
	public List<float> str_split_float(string split_str) {
		List<float> resultlist = new List<float> ();
		if (split_str.IndexOf ("|") > 0 && split_str.IndexOf ("|") < split_str.Length - 1) {
			string[] split_star;
			split_star = Regex.Split (split_str, @"\|", RegexOptions.IgnoreCase);
			foreach (string s in split_star) {
				resultlist.Add (float.Parse (s));
			}
		} else {
			resultlist.Add (float.Parse (split_str));
		}
		return resultlist;
	}
	/// <summary>
	/// Reads my.xml from the application data folder, logs each root child's Name attribute and
	/// replaces it with "fffff". It then writes the file back, so running it changes that file on
	/// disk.
	/// </summary>
	public void testXml()
	{
		//全文件名路径
		string filepath = Application.dataPath + "/my.xml";

		XmlDocument xDoc = new XmlDocument();
		// Load reads from a file path, not a Resources asset, and throws when my.xml does not
		// exist there.
		xDoc.Load(filepath);//加载Xml文件

		XmlElement xRoot =  xDoc.DocumentElement;

		XmlNodeList xNodeList = xRoot.ChildNodes;

		foreach (XmlNode xNode in xNodeList)
		{
			Debug.Log("We are test =" + xNode.Attributes.GetNamedItem("Name").Value);
			// Each child must carry a Name attribute; without it GetNamedItem returns null and the
			// log line above throws first.
			xNode.Attributes.GetNamedItem("Name").Value = "fffff";
		}
		Debug.Log("filepath == " + filepath);
		// Save overwrites my.xml with the modified document.
		xDoc.Save(filepath);
	}
}

/*
 * Turns one recipe entry into production queued in PlayerPrefs. The addcailiao methods fill up to
 * four input slots and mark each one red or green against the bag's stock. addcailiao2 and
 * addcailiao3 fill two output slots. setBtn spends the inputs and writes the outputs and timing
 * into the first free of four boxes, whose keys are prefixed by the parent muchang's MyType, then
 * asks the parent to redraw. The add methods must run before Start and setBtn, because both read
 * the slot fields they fill.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class muchangmsg : MonoBehaviour 
{
	public Text 物品名字;
	public Text 所需材料;
	public Text 周期;
	public Text 描述内容;
	/// <summary>
	/// Cleared by addcailiao whenever the bag holds fewer of a material than needed, and setBtn
	/// then refuses. Nothing in this class sets it back to true.
	/// </summary>
	public bool 点击按钮 = true;
	public string cailiao{ get; set; }
	/// <summary>
	/// Item key of input slot one. A value of 0 means the slot is free, and addcailiao fills slots
	/// one to four in that order.
	/// </summary>
	public int cailiao1;
	public string cailiao1_name;
	public int cailiao1_num;
	public int cailiao2;
	public string cailiao2_name;
	public int cailiao2_num;
	public int cailiao3;
	public string cailiao3_name;
	public int cailiao3_num;
	public int cailiao4;
	public string cailiao4_name;
	public int cailiao4_num;

	/// <summary>
	/// Output slot one, filled by addcailiao2. A stored box counts as occupied only while this
	/// value, saved as cailiao1_product, is above 0.
	/// </summary>
	public int cailiao1_product;
	public string cailiao1_name_product;
	public int cailiao1_num_product;

	public int cailiao2_product; 
	public string cailiao2_name_product; 
	public int cailiao2_num_product; 

	public int cailiao3_product;
	public string cailiao3_name_product;
	public int cailiao3_num_product;

	public int cailiao4_product;
	public string cailiao4_name_product;
	public int cailiao4_num_product;

	public string ProductId1;
	public string ProductId2;
	public int zhouqi;
	public int box_num;

	public Image 主要图片;
	public Image 材料1;
	public Image 材料2;
	public Image 材料3;
	public Text t1;
	public Text t2;
	public Text t3;
	/// <summary>
	/// Coloured rich-text list that addcailiao extends by one entry per call and shows in 所需材料.
	/// needcailiaostr2 is the plain summary, which OnClick rebuilds.
	/// </summary>
	public string needcailiaostr = string.Empty;
	public string needcailiaostr2 = string.Empty;
	// Use this for initialization
	void Start () 
	{
		// Hides all three input images, then shows each one whose count is above 0. The fourth
		// input never has an image.
		材料1.gameObject.SetActive (false);
		材料2.gameObject.SetActive (false);
		材料3.gameObject.SetActive (false);
		if (cailiao1_num > 0) {
			材料1.gameObject.SetActive (true);
		}
		if (cailiao2_num > 0) {
			材料2.gameObject.SetActive (true);
		}
		if (cailiao3_num > 0) {
			材料3.gameObject.SetActive (true);
		}
	}
	/// <summary>
	/// Spends the materials and queues production. The four-box limit is checked first, so a full
	/// queue refuses without taking the materials.
	/// </summary>
	public void setBtn()
	{
		// Once any input was found short, the message shows and nothing is spent or queued.
		if(!点击按钮)
		{
			if(fenge.checklan()=="en")
				fenge.tishi("Insufficient material");
			else
				fenge.tishi("材料不足!");
			return;
		}
		GameObject gridbag = GameObject.Find ("Gridbag");
		// Every key below starts with the parent's MyType, so each building type keeps its own
		// four boxes. For example, MyType "X" reads "X/box1/cailiao1_product".
		string myType=transform.parent.gameObject.GetComponent<muchang> ().MyType;
		int mycount = 0;
		// A box counts as full when its first output key is above 0. Keys never written read as 0,
		// so new boxes start free.
		if (PlayerPrefs.GetInt (myType+"/box1/cailiao1_product") > 0) {
			mycount++;
		}
		if (PlayerPrefs.GetInt (myType+"/box2/cailiao1_product") > 0) {
			mycount++;
		}
		if (PlayerPrefs.GetInt (myType+"/box3/cailiao1_product") > 0) {
			mycount++;
		}
		if (PlayerPrefs.GetInt (myType+"/box4/cailiao1_product") > 0) {
			mycount++;
		}
		if (4 <= mycount) {
			if(fenge.checklan()=="en")
				fenge.tishi("Can produce up to 4 items!");
			else
				fenge.tishi("最多生产4个!");
			return;
		}
		// The materials, up to four, are spent only once a box is free.
		if (cailiao1_num > 0) {
			gridbag.GetComponent<initItem> ().costItem (cailiao1_name, cailiao1_num);
		}
		if (cailiao2_num > 0) {
			gridbag.GetComponent<initItem> ().costItem (cailiao2_name, cailiao2_num);
		}
		if (cailiao3_num > 0) {
			gridbag.GetComponent<initItem> ().costItem (cailiao3_name, cailiao3_num);
		}
		if (cailiao4_num > 0) {
			gridbag.GetComponent<initItem> ().costItem (cailiao4_name, cailiao4_num);
		}
		// Takes the lowest-numbered free box from box1 to box4, using the same free test as the
		// count above.
		if(PlayerPrefs.GetInt (myType+"/box1/cailiao1_product")<=0)
		{

			PlayerPrefs.SetInt (myType+"/box1/cailiao1_product", cailiao1_product);
			PlayerPrefs.SetInt (myType+"/box1/cailiao1_num_product", cailiao1_num_product);
			// Each product goes to its own slot of the box.
			PlayerPrefs.SetInt (myType+"/box1/cailiao2_product", cailiao2_product);
			PlayerPrefs.SetInt (myType+"/box1/cailiao2_num_product", cailiao2_num_product);
			// Records the start time from the shared "hour" key and the cycle zhouqi. gailv
			// receives the same zhouqi value.
			PlayerPrefs.SetInt (myType+"/box1/hour", PlayerPrefs.GetInt ("hour"));
			PlayerPrefs.SetInt (myType+"/box1/zhouqi", zhouqi);
			// For MyType 陷阱 the cycle is overwritten with 24 right after, while gailv still gets
			// the recipe's zhouqi.
			if (myType == "陷阱") {
				PlayerPrefs.SetInt (myType+"/box1/zhouqi", 24);
			}
			PlayerPrefs.SetInt (myType+"/box1/gailv", zhouqi);
			// Redraws the parent with its myMinNum so the new box shows.
			transform.parent.gameObject.GetComponent<muchang>().show(transform.parent.gameObject.GetComponent<muchang>().myMinNum);


		}
		else
		if(PlayerPrefs.GetInt (myType+"/box2/cailiao1_product")<=0)
		{

			PlayerPrefs.SetInt (myType+"/box2/cailiao1_product", cailiao1_product);
			PlayerPrefs.SetInt (myType+"/box2/cailiao1_num_product", cailiao1_num_product);
			PlayerPrefs.SetInt (myType+"/box2/cailiao2_product", cailiao2_product);
			PlayerPrefs.SetInt (myType+"/box2/cailiao2_num_product", cailiao2_num_product);
			PlayerPrefs.SetInt (myType+"/box2/hour", PlayerPrefs.GetInt ("hour"));
			PlayerPrefs.SetInt (myType+"/box2/zhouqi", zhouqi);
			if (myType == "陷阱") {
				PlayerPrefs.SetInt (myType+"/box2/zhouqi", 24);
			}
			PlayerPrefs.SetInt (myType+"/box2/gailv", zhouqi);
			transform.parent.gameObject.GetComponent<muchang>().show(transform.parent.gameObject.GetComponent<muchang>().myMinNum);


		}
		else
		if(PlayerPrefs.GetInt (myType+"/box3/cailiao1_product")<=0)
		{
			
			PlayerPrefs.SetInt (myType+"/box3/cailiao1_product", cailiao1_product);
			PlayerPrefs.SetInt (myType+"/box3/cailiao1_num_product", cailiao1_num_product);
			PlayerPrefs.SetInt (myType+"/box3/cailiao2_product", cailiao2_product);
			PlayerPrefs.SetInt (myType+"/box3/cailiao2_num_product", cailiao2_num_product);
			PlayerPrefs.SetInt (myType+"/box3/hour", PlayerPrefs.GetInt ("hour"));
			PlayerPrefs.SetInt (myType+"/box3/zhouqi", zhouqi);
			if (myType == "陷阱") {
				PlayerPrefs.SetInt (myType+"/box3/zhouqi", 24);
			}
			PlayerPrefs.SetInt (myType+"/box3/gailv", zhouqi);
			transform.parent.gameObject.GetComponent<muchang>().show(transform.parent.gameObject.GetComponent<muchang>().myMinNum);


		}
		else
		if(PlayerPrefs.GetInt (myType+"/box4/cailiao1_product")<=0)
		{
			
			PlayerPrefs.SetInt (myType+"/box4/cailiao1_product", cailiao1_product);
			PlayerPrefs.SetInt (myType+"/box4/cailiao1_num_product", cailiao1_num_product);
			PlayerPrefs.SetInt (myType+"/box4/cailiao2_product", cailiao2_product);
			PlayerPrefs.SetInt (myType+"/box4/cailiao2_num_product", cailiao2_num_product);
			PlayerPrefs.SetInt (myType+"/box4/hour", PlayerPrefs.GetInt ("hour"));
			PlayerPrefs.SetInt (myType+"/box4/zhouqi", zhouqi);
			if (myType == "陷阱") {
				PlayerPrefs.SetInt (myType+"/box4/zhouqi", 24);
			}
			PlayerPrefs.SetInt (myType+"/box4/gailv", zhouqi);
			transform.parent.gameObject.GetComponent<muchang>().show(transform.parent.gameObject.GetComponent<muchang>().myMinNum);


		}
		else
		{
			Debug.LogError(transform.parent.gameObject.name);
			transform.parent.gameObject.GetComponent<muchang> ().show (transform.parent.gameObject.GetComponent<muchang> ().myMinNum);
			transform.parent.gameObject.GetComponent<muchang> ().show (transform.parent.gameObject.GetComponent<muchang> ().myMinNum);
		}
	}
	/// <summary>
	/// Adds one to box_num for each occupied box and returns it. box_num is not reset first, so a
	/// value of 2 before the call with 3 full boxes returns 5.
	/// </summary>
	public int get_box_num()
	{
		string myType=transform.parent.gameObject.GetComponent<muchang> ().MyType;
		if(PlayerPrefs.GetInt (myType+"/box1/cailiao1_product")>0)
		{
			
			box_num++;
		}
		if(PlayerPrefs.GetInt (myType+"/box2/cailiao1_product")>0)
		{
			
			box_num++;
		}
		if(PlayerPrefs.GetInt (myType+"/box3/cailiao1_product")>0)
		{
			
			box_num++;
		}
		if(PlayerPrefs.GetInt (myType+"/box4/cailiao1_product")>0)
		{
			
			box_num++;
		}
		return box_num;

	}

	public void OnClick()
	{
		// Rebuilds the summary from scratch as a name line and a count line for each input above
		// 0. This drops the text that addcailiao2 and addcailiao3 appended.
		needcailiaostr2=string.Empty;
		if (cailiao1_num > 0) {
			needcailiaostr2 += cailiao1_name + "\n";
			needcailiaostr2 += cailiao1_num + "\n";
			材料1.gameObject.SetActive (true);
		}
		if (cailiao2_num > 0) {
			needcailiaostr2 += cailiao2_name + "\n";
			needcailiaostr2 += cailiao2_num + "\n";
			材料2.gameObject.SetActive (true);
		} else {
			// Only the second text is cleared when its input is absent.
			t2.text="";
		}
		if (cailiao3_num > 0) {
			needcailiaostr2 += cailiao3_name + "\n";
			needcailiaostr2 += cailiao3_num + "\n";
			材料3.gameObject.SetActive (true);
		}
		if (cailiao4_num > 0) {
			needcailiaostr2 += cailiao4_name + "\n";
			needcailiaostr2 += cailiao4_num + "\n";
		}
	}
	/// <summary>
	/// Resolves the item, appends a red or green entry to needcailiaostr, then stores key, count
	/// and name in the first free input slot.
	/// </summary>
	public void addcailiao(int key, int value,Dictionary<int,itemdic> item_dic)
	{
		GameObject gridbag = GameObject.Find ("Gridbag");
		itemdic tempdic;
		// Keys above 1000 are looked up directly. Any other key is swapped for a random one from
		// 1001 to 1009, since the int Range excludes 10. For example, key 5 with rd 4 uses item
		// 1004, yet the slot still records key 5.
		if (key > 1000) {
			tempdic = item_dic [key];
		} else {
			int rd = Random.Range (1, 10);
			tempdic = item_dic [1000 + rd];
		}
		if(tempdic.Name.Length>0)
		{
			int tempNum=gridbag.GetComponent<initItem>().getItemNum(tempdic.Name);
			// The entry turns red when the bag holds fewer than value, for example 2 owned against
			// 3 needed, and green otherwise. Each entry is the name followed directly by the
			// count.
			if(tempNum<value)
			{
				点击按钮=false;
				needcailiaostr+="<color=#ff0000>"+tempdic.Name+value+"</color>";
			}
			else
			{
				needcailiaostr+="<color=#53ab19>"+tempdic.Name+value+"</color>";
			}
		}
		// If all four slots are already taken, only the text list changes.
		if (cailiao1 == 0) {
			cailiao1 = key;
			cailiao1_num = value;
			cailiao1_name = tempdic.Name;
			材料1.gameObject.SetActive (true);
			材料1.GetComponent<Image> ().overrideSprite = Resources.Load ("food/" + tempdic.Icon, typeof(Sprite)) as Sprite;
			if(tempdic.Name.Length>0)
			{
				int tempNum=gridbag.GetComponent<initItem>().getItemNum(tempdic.Name);
				if(tempNum<value)
				{
					点击按钮=false;
					t1.text="<color=#ff0000>"+tempdic.Name+value+"</color>";
				}
				else
				{
					t1.text="<color=#53ab19>"+tempdic.Name+value+"</color>";
				}
			}

		} else if (cailiao2 == 0) {
			cailiao2 = key;
			cailiao2_num = value;
			cailiao2_name = tempdic.Name;
			材料2.gameObject.SetActive (true);
			材料2.GetComponent<Image> ().overrideSprite = Resources.Load ("food/" + tempdic.Icon, typeof(Sprite)) as Sprite;
			if(tempdic.Name.Length>0)
			{
				int tempNum=gridbag.GetComponent<initItem>().getItemNum(tempdic.Name);
				if(tempNum<value)
				{
					点击按钮=false;
					t2.text="<color=#ff0000>"+tempdic.Name+value+"</color>";
				}
				else
				{
					t2.text="<color=#53ab19>"+tempdic.Name+value+"</color>";
				}
			}
		} else if (cailiao3 == 0) {
			cailiao3 = key;
			cailiao3_num = value;
			cailiao3_name = tempdic.Name;
			材料3.gameObject.SetActive (true);
			材料3.GetComponent<Image> ().overrideSprite = Resources.Load ("food/" + tempdic.Icon, typeof(Sprite)) as Sprite;
			if(tempdic.Name.Length>0)
			{
				int tempNum=gridbag.GetComponent<initItem>().getItemNum(tempdic.Name);
				if(tempNum<value)
				{
					点击按钮=false;
					t3.text="<color=#ff0000>"+tempdic.Name+value+"</color>";
				}
				else
				{
					t3.text="<color=#53ab19>"+tempdic.Name+value+"</color>";
				}
			}
		}else if (cailiao4 == 0) {
			// Slot four keeps only key, count and name, with no icon or text.
			cailiao4 = key;
			cailiao4_num = value;
			cailiao4_name = tempdic.Name;
		}
		所需材料.text=needcailiaostr;
	}

	/// <summary>
	/// Fills output one only while cailiao1_product is 0, using the same key lookup as addcailiao.
	/// Later calls still append name and count to needcailiaostr2 but leave the slot as it is.
	/// </summary>
	public void addcailiao2(int key, int value,Dictionary<int,itemdic> item_dic)
	{
		itemdic tempdic;
		if (key > 1000) {
			Debug.LogError ("key=="+key);
			tempdic = item_dic [key];
		} else {
			int rd = Random.Range (1, 10);
			tempdic = item_dic [1000 + rd];
		}
		needcailiaostr2+=tempdic.Name+value;
		if (cailiao1_product == 0) {
			cailiao1_product = key;
			cailiao1_num_product = value;
			cailiao1_name_product=tempdic.Name;
		}
	}
	/// <summary>
	/// Works like addcailiao2 for output two, which setBtn stores as cailiao2_product.
	/// </summary>
	public void addcailiao3(int key, int value,Dictionary<int,itemdic> item_dic)
	{
		itemdic tempdic;
		if (key > 1000) {
			tempdic = item_dic [key];
		} else {
			int rd = Random.Range (1, 10);
			tempdic = item_dic [1000 + rd];
		}
		needcailiaostr2 +=tempdic.Name+value;
		if (cailiao2_product == 0) {
			cailiao2_product = key;
			cailiao2_num_product = value;
			cailiao2_name_product=tempdic.Name;
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}

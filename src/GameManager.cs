/*
 * Drives the bag and box item UI around one shared SelectItem. select sets it and routes the item
 * to whichever of the chuju, dropPannel, shangren, shangrenpre, jobdrop or MyBox panels is active.
 * useItem adds the item's stat values to the saved player stats, consumes or equips it, and calls
 * into the battle UI. 道具属性框显示 fills the 道具属性框 texts for it. The bag lives in PlayerPrefs as slots
 * 1 to 99 under bag_item_N_id, _count and _naijiu keys, and moving a stack clears every slot whose
 * id matches.
 */
using UnityEngine ;
using System ;
using System.Collections.Generic ;
using HighlightingSystem ;
public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Shown by setting its local x to 0 in select and 道具属性框显示, and moved to x 1500 at the end of
	/// useItem.
	/// </summary>
	public GameObject 道具属性框 ;
	public List<GameObject> noFreshUIList ;
	public GameObject soundOB ;
	public GameObject timeOB ;
	public UnityEngine.UI.Text 属性类型 ;
	public UnityEngine.UI.Text 物品名 ;
	public UnityEngine.UI.Text 物品描述 ;
	public UnityEngine.UI.Text 体力条 ;
	public UnityEngine.UI.Text 精神条 ;
	public UnityEngine.UI.Text 感染条 ;
	public UnityEngine.UI.Text 满腹条 ;
	public UnityEngine.UI.Text 水分条 ;
	public UnityEngine.UI.Text 生命条 ;
	public UnityEngine.UI.Text 耐久条 ;
	public UnityEngine.UI.Text 温度条 ;
	public GameObject 生命伸缩条 ;
	public UnityEngine.UI.Text 按钮名 ;
	public GameObject 使用按钮 ;
	/// <summary>
	/// The bag grid: its children are item objects plus box placeholder clones, and it carries the
	/// initItem component.
	/// </summary>
	public GameObject grid ;
	/// <summary>
	/// The item object the methods act on; it must be set before useItem or 道具属性框显示 runs.
	/// </summary>
	public GameObject SelectItem ;
	/// <summary>
	/// Carries the MyBox component used to store, take out and consume items.
	/// </summary>
	public GameObject BoxUI ;
	public GameObject BagUI ;
	public GameObject BoxGrid ;
	public GameObject 加号 ;
	public GameObject ChujuUI ;
	public GameObject 通用掉落模板 ;
	public GameObject 商人UI ;
	public GameObject 商人UI_交易后 ;
	public GameObject 商人UI_交易前 ;
	public GameObject 战斗胜利后资源界面 ;
	public GameObject 任务奖励UI ;
	public GameObject 战斗UI ;
	public GameObject 进度条UI ;
	public GameObject 进度条UI背景 ;
	public GameObject 死亡UI ;
	/// <summary>
	/// Carries the debuff and InitXml components that useItem calls after changing stats.
	/// </summary>
	public GameObject saveob ;
	public GameObject 进度条prefab ;
	public GameObject 原来的小地图 ;
    public GameObject 厕所;
    public List<GameObject> 便意List;
	
	private void Start ()
	{
	}
	
	//将背包的物品转移到箱子//战斗胜利后转移物品后调用该方法,转移物品至箱子
	public void MoveItemsToBox ()
	{
		// The bag is read from slots 1 to 99. Each slot with a positive id is moved to the box
		// with its count, then all of its keys are deleted; a slot the full box has no room for
		// stays in the bag. The box is shown only after every slot has been moved.
		Debug.LogError ( "MoveItemsToBox............................................................................" + UnityEngine.Random.Range ( 1, 9999 ) ) ;
		// Keys are built from the slot number; slot 3, for example, reads bag_item_3_id and
		// bag_item_3_count.
		for ( var i = 1 ; i < 100 ; i ++ ) {
			int id = PlayerPrefs.GetInt ( "bag_item_" + i + "_id" ) ;
			int count = PlayerPrefs.GetInt ( "bag_item_" + i + "_count" ) ;
			// The id check short-circuits, so empty slots never reach the box; the keys are
			// deleted only when itemIntoBox returns more than 0.
			if ( id > 0 && BoxUI.GetComponent < MyBox > ().itemIntoBox ( id, count ) > 0 ) {
				PlayerPrefs.DeleteKey ( "bag_item_" + i + "_id" ) ;
				PlayerPrefs.DeleteKey ( "bag_item_" + i + "_count" ) ;
				PlayerPrefs.DeleteKey ( "bag_item_" + i + "_naijiu" ) ;
			}
		}
		BoxUI.GetComponent < MyBox > ().show () ;
	}
	
	public int yiliaoUse ()
	{
		// Selects and uses every child named 战地药包 in turn; it returns 1 whether or not any child
		// matched.
		foreach ( Transform child in grid.transform ) {
			if ( child.name == "战地药包" ) {
				SelectItem = child.transform.gameObject ;
				useItem () ;
			}
		}
		return 1 ;
	}
	
	public int yiliaoNum ()
	{
		var count = 0 ;
		foreach ( Transform child in grid.transform ) {
			if ( child.name == "战地药包" ) {
				// If several children match, the last one's count is returned; with no match the
				// result is 0.
				count = child.transform.GetComponent < global::item > ().count ;
			}
		}
		return count ;
	}
	
	public void 道具属性框显示 ( GameObject ob )
	{
		// The panel is reset to the origin in three cases: the box is open and the bag sits right
		// of x 400, only the bag is open, or neither the box nor 商人UI is open. Otherwise it keeps
		// its position.
		if ( BoxUI.activeSelf ) {
			if ( BagUI.transform.localPosition.x > 400 ) {
				道具属性框.transform.localPosition = new Vector2 ( 0, 0 ) ;
			}
		} else if ( !BoxUI.activeSelf && BagUI.activeSelf ) {
			道具属性框.transform.localPosition = new Vector2 ( 0, 0 ) ;
		}else if(!BoxUI.activeSelf && !商人UI.activeSelf){
            道具属性框.transform.localPosition = new Vector2(0, 0);
        }
		
		物品名.text = SelectItem.GetComponent < item > ().itemName ;
		物品描述.text = SelectItem.GetComponent < item > ().itemDes ;
		体力条.text = "体力:" + SelectItem.GetComponent < item > ().体力 ;
		精神条.text = "精神:" + SelectItem.GetComponent < item > ().精神 ;
		感染条.text = "感染:" + SelectItem.GetComponent < item > ().感染 ;
		满腹条.text = "满腹:" + SelectItem.GetComponent < item > ().满腹 ;
		水分条.text = "水分:" + SelectItem.GetComponent < item > ().水分 ;
		生命条.text = "生命:" + SelectItem.GetComponent < item > ().生命 ;
		温度条.text = "温度:" + SelectItem.GetComponent < item > ().温度 ;
		
		// Ids are classed by thousand band, checked from the top: 6500 gives 武器 and 1500 gives 食物.
		// An id of 1000 or less leaves the previous text in place.
		if ( SelectItem.GetComponent < item > ().itemId > 7000 ) {
			属性类型.text = "装备" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 6000 ) {
			属性类型.text = "武器" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 5000 ) {
			属性类型.text = "药剂" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 4000 ) {
			属性类型.text = "珍品" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 3000 ) {
			属性类型.text = "材料" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 2000 ) {
			属性类型.text = "料理" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 1000 ) {
			属性类型.text = "食物" ;
		}
		shuaxinshuxing () ;
		//武器和装备//耐久度
		//＝＝＝＝＝＝＝＝＝＝＝装备＝＝＝＝＝＝＝＝＝
		if ( SelectItem.GetComponent < item > ().耐久 > 0 ) {
			耐久条.transform.parent.gameObject.SetActive ( true ) ;
			耐久条.text = "" + SelectItem.GetComponent < item > ().耐久临时 + "/" + SelectItem.GetComponent < item > ().耐久 ;
		} else {
			耐久条.transform.parent.gameObject.SetActive ( false ) ;
			耐久条.text = "--" ;
		}
		if ( SelectItem.GetComponent < item > ().itemId > 7000 ) {
			属性类型.text = "装备" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 6000 ) {
			属性类型.text = "武器" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 5000 ) {
			属性类型.text = "药剂" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 4000 ) {
			属性类型.text = "珍品" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 3000 ) {
			属性类型.text = "材料" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 2000 ) {
			属性类型.text = "料理" ;
		} else
		if ( SelectItem.GetComponent < item > ().itemId > 1000 ) {
			属性类型.text = "食物" ;
		}
		// Only the 食物 class enables 使用按钮, so in practice only ids 1001 to 2000 get the button.
		if ( 属性类型.text == "食物" ) {
			使用按钮.SetActive ( true ) ;
		} else {
			使用按钮.SetActive ( false ) ;
		}
		// Runs after every text is set, so each row whose value ended as 0 is hidden.
		shuaxinshuxing () ;
	}
	
	//select选择物品
	public void select ( GameObject ob )
	{
		//单选
		foreach ( Transform child in grid.transform ) {
			GameObject it = child.transform.gameObject ;
			if ( it.name == "箱子空格(Clone)" || it.name == "箱子加号(Clone)" ) {
				continue ;
			}
			it.GetComponent < global::item > ().kuang.SetActive ( false ) ;
		}
		SelectItem = ob ;
		ob = null ;
		
		// When useItem has just set use to 1, this call only resets the flag and returns, before
		// any panel handling.
		if ( SelectItem.GetComponent < item > ().use == 1 ) {
			SelectItem.GetComponent < item > ().use = 0 ;
			return ;
		}
		
		if ( ChujuUI.activeSelf ) {
			//如果对象只有所选取物品的一部分
			if ( ChujuUI.GetComponent < chuju > ().enterchufang ( SelectItem.GetComponent < item > ().itemId, SelectItem.GetComponent < item > ().count ) > 0 ) {
				for ( var i = 1 ; i < 100 ; i ++ ) {
					int id = PlayerPrefs.GetInt ( "bag_item_" + i + "_id" ) ;
					if ( id == SelectItem.GetComponent < item > ().itemId ) {
						PlayerPrefs.DeleteKey ( "bag_item_" + i + "_id" ) ;
						PlayerPrefs.DeleteKey ( "bag_item_" + i + "_count" ) ;
					}
				}
				Destroy ( SelectItem ) ;
			}
		}
		// The drop panel takes one unit at a time, and on success costBagItem deducts one by name.
		// The method returns either way, so the panels below are not checked.
		if ( 通用掉落模板.activeSelf ) {
			int taken = 0 ;
			taken = 通用掉落模板.GetComponent < dropPannel > ().bag_to_dropPannel ( SelectItem.GetComponent < item > ().itemId, 1 ) ;
			if ( taken == 1 ) {
				grid.GetComponent < initItem > ().costBagItem ( SelectItem.GetComponent < item > ().itemName, 1 ) ;
				通用掉落模板.GetComponent < dropPannel > ().refresh () ;
			}
			return ;
		}
		
		// The after-trade panel takes the full stack; success clears the matching slots and
		// refreshes the panel. No return follows, so the checks below still run.
		if ( 商人UI_交易后.activeSelf && 商人UI.activeSelf ) {
			int taken = 0 ;
			taken = 商人UI_交易后.GetComponent < shangren > ().bag_to_shangren ( SelectItem.GetComponent < item > ().itemId, SelectItem.GetComponent < item > ().count ) ;
			if ( taken == 1 ) {
				for ( var i = 1 ; i < 100 ; i ++ ) {
					int id = PlayerPrefs.GetInt ( "bag_item_" + i + "_id" ) ;
					if ( id == SelectItem.GetComponent < item > ().itemId ) {
						PlayerPrefs.DeleteKey ( "bag_item_" + i + "_id" ) ;
						PlayerPrefs.DeleteKey ( "bag_item_" + i + "_count" ) ;
					}
				}
				Destroy ( SelectItem ) ;
				
				商人UI_交易后.GetComponent < shangren > ().show () ;
			}
		}
		
		// The before-trade panel takes one unit and only refreshes itself; the bag slots and the
		// item object are left as they are here.
		if ( 商人UI_交易前.activeSelf && 商人UI.activeSelf ) {
			int taken = 0 ;
			taken = 商人UI_交易前.GetComponent < shangrenpre > ().bag_to_shangrenpre ( SelectItem.GetComponent < item > ().itemId, 1 ) ;
			if ( taken == 1 ) {
				商人UI_交易前.GetComponent < shangrenpre > ().show () ;
			}
			return ;
		}
		
		// The task reward panel takes the full stack; success clears the matching slots and calls
		// show2. The method returns either way.
		if ( 任务奖励UI.activeSelf ) {
			int taken = 0 ;
			taken = 任务奖励UI.GetComponent < jobdrop > ().bag_to_jobdrop ( SelectItem.GetComponent < item > ().itemId, SelectItem.GetComponent < item > ().count ) ;
			if ( taken == 1 ) {
				for ( var i = 1 ; i < 100 ; i ++ ) {
					int id = PlayerPrefs.GetInt ( "bag_item_" + i + "_id" ) ;
					if ( id == SelectItem.GetComponent < item > ().itemId ) {
						PlayerPrefs.DeleteKey ( "bag_item_" + i + "_id" ) ;
						PlayerPrefs.DeleteKey ( "bag_item_" + i + "_count" ) ;
					}
				}
				Destroy ( SelectItem ) ;
				任务奖励UI.GetComponent < jobdrop > ().show2 () ;
			}
			return ;
		}
		
		if ( BoxUI.activeSelf )
			//当冰箱ui是激活状态
		{
			// The box reacts only when its local x is -320 or more. An item outside BoxGrid goes
			// into the box, and an item inside BoxGrid comes out.
			if ( BoxUI.transform.localPosition.x >= - 320 )
				//当冰箱的位置小于背包时，激活存放物品到冰箱的功能
			{
				if ( SelectItem.transform.parent != BoxGrid.transform ) {
					//如果不是箱子
					//将该物品从背包转移到箱子
					int boxLeft = BoxUI.GetComponent < MyBox > ().leftBox () ;
					// A box whose leftBox is 0 or less leaves the item in the bag untouched.
					if ( boxLeft <= 0 ) {
						return ;
					}
					int ItemId = SelectItem.GetComponent < item > ().itemId ;
					int ItemCount = SelectItem.GetComponent < item > ().count ;
					
					Debug.LogError ( "itemIntoBox start" ) ;
					// With room confirmed, the whole stack is stored and the box view refreshed
					// before the bag slots are cleared.
					BoxUI.GetComponent < MyBox > ().itemIntoBox ( ItemId, ItemCount ) ;
					BoxUI.GetComponent < MyBox > ().BoxRefresh () ;
					Debug.LogError ( "itemIntoBox end" ) ;
					
					//遍历消除数据
					for ( var i = 1 ; i < 100 ; i ++ ) {
						int id = PlayerPrefs.GetInt ( "bag_item_" + i + "_id" ) ;
						if ( id == SelectItem.GetComponent < item > ().itemId ) {
							PlayerPrefs.DeleteKey ( "bag_item_" + i + "_id" ) ;
							PlayerPrefs.DeleteKey ( "bag_item_" + i + "_count" ) ;
						}
					}
					Destroy ( SelectItem ) ;
					return ;
				} else {
					
					if ( PlayerPrefs.GetInt ( "onlyopenbox" ) == 1 ) {
						//如果是单独打开冰箱，则不允许取出物品	
						道具属性框.transform.localPosition = new Vector2 ( 0, 道具属性框.transform.localPosition.y ) ;
						return ;
					}
					
					//如果是箱子//箱子转移到背包//因为数据在初始化互有改动，不能直接操作数据
					BoxUI.GetComponent < MyBox > ().outBox ( SelectItem ) ;
					return ;
				}
			}
		}
	}
	
	//刷新属性
	public void shuaxinshuxing ()
	{
		// Rows are hidden by comparing the shown text in the form label:value, so the texts must
		// already be set; 体力:0 hides its row and 体力:5 shows it.
		if ( 体力条.text == "体力:0" ) {
			体力条.transform.parent.gameObject.SetActive ( false ) ;
		} else {
			体力条.transform.parent.gameObject.SetActive ( true ) ;
		}
		if ( 精神条.text == "精神:0" ) {
			精神条.transform.parent.gameObject.SetActive ( false ) ;
		} else {
			精神条.transform.parent.gameObject.SetActive ( true ) ;
		}
		if ( 感染条.text == "感染:0" ) {
			感染条.transform.parent.gameObject.SetActive ( false ) ;
		} else {
			感染条.transform.parent.gameObject.SetActive ( true ) ;
		}
		if ( 满腹条.text == "满腹:0" ) {
			满腹条.transform.parent.gameObject.SetActive ( false ) ;
		} else {
			满腹条.transform.parent.gameObject.SetActive ( true ) ;
		}
		if ( 水分条.text == "水分:0" ) {
			水分条.transform.parent.gameObject.SetActive ( false ) ;
		} else {
			水分条.transform.parent.gameObject.SetActive ( true ) ;
		}
		if ( 生命条.text == "生命:0" ) {
			生命条.transform.parent.gameObject.SetActive ( false ) ;
		} else {
			生命条.transform.parent.gameObject.SetActive ( true ) ;
		}
		if ( 温度条.text == "温度:0" ) {
			温度条.transform.parent.gameObject.SetActive ( false ) ;
		} else {
			温度条.transform.parent.gameObject.SetActive ( true ) ;
		}
	}
	
	/* begin 炼金台专用 向箱子中存入、取出物品 */
	
	public void enterBox ( int id, int count )
	{
	}
	
	
	public void outBox ( int id, int count )
	{
	}
	/* end 炼金台专用 向箱子中存入、取出物品 */
	
	
	//使用物品，弹起分属性值、使用个数等方法
	public void useItem ()
	{
		//单选
		foreach ( Transform child in grid.transform ) {
			GameObject it = child.transform.gameObject ;
			if ( it.name == "箱子空格(Clone)" || it.name == "箱子加号(Clone)" ) {
				continue ;
			}
			it.GetComponent < global::item > ().kuang.SetActive ( false ) ;
		}
		// With no SelectItem, only the frames are cleared and 道具属性框 is moved aside.
		if ( SelectItem == null ) {
		} else {
			
			// Ids 3001 to 3999 cannot be used: a message in the language from fenge.checklan is
			// shown and nothing else changes.
			if ( SelectItem.GetComponent < item > ().itemId > 3000 && SelectItem.GetComponent < item > ().itemId < 4000 ) {
				if ( fenge.checklan () == "en" ) {
					fenge.tishi ( "You Can't use this!" ) ;
				}else{
					fenge.tishi ( "该物品无法直接使用" ) ;
				}
				return ;
			}
			
			// Marks the item so that the next select call only resets this flag.
			SelectItem.GetComponent < item > ().use = 1 ;
			
			// Each nonzero stat is added to its saved value. Only 水分 is capped, at 100, and 生命, at
			// 800; for example, 生命 790 plus 20 stores 800.
			if ( SelectItem.GetComponent < item > ().体力 != 0 ) {
				PlayerPrefs.SetInt ( "体力", PlayerPrefs.GetInt ( "体力" ) + SelectItem.GetComponent < item > ().体力 ) ;
			}
			if ( SelectItem.GetComponent < item > ().精神 != 0 ) {
				PlayerPrefs.SetInt ( "精神", PlayerPrefs.GetInt ( "精神" ) + SelectItem.GetComponent < item > ().精神 ) ;
			
			}
			if ( SelectItem.GetComponent < item > ().感染 != 0 ) {
				PlayerPrefs.SetInt ( "感染", PlayerPrefs.GetInt ( "感染" ) + SelectItem.GetComponent < item > ().感染 ) ;
			}
			if ( SelectItem.GetComponent < item > ().满腹 != 0 ) {
				PlayerPrefs.SetInt ( "满腹", PlayerPrefs.GetInt ( "满腹" ) + SelectItem.GetComponent < item > ().满腹 ) ;
			}
			if ( SelectItem.GetComponent < item > ().水分 != 0 ) {
				PlayerPrefs.SetInt ( "水分", PlayerPrefs.GetInt ( "水分" ) + SelectItem.GetComponent < item > ().水分 ) ;
				if ( PlayerPrefs.GetInt ( "水分" ) > 100 ) {
					PlayerPrefs.SetInt ( "水分", 100 ) ;
				}
			}
			if ( SelectItem.GetComponent < item > ().生命 != 0 ) {
				PlayerPrefs.SetInt ( "生命", PlayerPrefs.GetInt ( "生命" ) + SelectItem.GetComponent < item > ().生命 ) ;
				if ( PlayerPrefs.GetInt ( "生命" ) > 800 ) {
					PlayerPrefs.SetInt ( "生命", 800 ) ;
				}
			}
			if ( SelectItem.GetComponent < item > ().温度 != 0 ) {
				PlayerPrefs.SetInt ( "温度", PlayerPrefs.GetInt ( "温度" ) + SelectItem.GetComponent < item > ().温度 ) ;
			}
			
			Debug.LogError ( "useItem 5此时满腹值为" + PlayerPrefs.GetInt ( "满腹" ) ) ;
			// checkIt and wendu run only after every stat above has been saved.
			saveob.GetComponent < debuff > ().checkIt () ;
			timeOB.GetComponent < time > ().wendu () ;
			Dictionary < int, itemdic > items = saveob.GetComponent < InitXml > ().get_itemdic () ;
			// The dictionary indexer throws if the item id has no entry.
			itemdic itemRow = items [ SelectItem.GetComponent < item > ().itemId] ;
			string type = SelectItem.GetComponent < item > ().type ;
			// The listed equipment types are not consumed; they only trigger 属性刷新. Any other type
			// costs one unit: from the bag through costItem, which returns early, or otherwise
			// from the box.
			if ( type == "子弹" || type == "近战武器" || type == "远程武器" || type == "魔法武器" || type == "鞋子" || type == "手套" || type == "头盔" || type == "衣服" ) {
				grid.GetComponent < initItem > ().属性刷新 () ;
			} else {
				if ( SelectItem.transform.parent.name == "Gridbag" ) {
					Debug.LogError ( "aaaaaaaaaaaaaaaaaaaaa1111111111111111" ) ;
					grid.GetComponent < initItem > ().costItem ( SelectItem.GetComponent < item > ().itemName, 1 ) ;
					return ;
				} else {
					Debug.LogError ( "bbbbbbbbbbbbbbbbbbb22222222222222222222" ) ;
					BoxUI.GetComponent < MyBox > ().costItem ( SelectItem ) ;
					SelectItem.GetComponent < item > ().showDes3 () ;
				}
			}
			
			
			Debug.LogError ( "3333333333333333333333333333333" + SelectItem.name ) ;
			SelectItem.GetComponent < item > ().showDes () ;
			Debug.LogError ( "44444444444444444444444444444444" + SelectItem.name ) ;
			// An item whose count reached 0 hides 右下底图 and is destroyed, and the remaining steps
			// are skipped.
			if ( SelectItem.GetComponent < item > ().count == 0 ) {
				GameObject.Find ( "右下底图" ).SetActive ( false ) ;
				Destroy ( SelectItem ) ;

				return ;
			}
			
			Debug.LogError ( "5555555555555555555555555555555" + SelectItem.transform.parent.name ) ;
			//武器
			if ( type == "子弹" || type == "近战武器" || type == "远程武器" || type == "魔法武器" || type == "鞋子" || type == "手套" || type == "头盔" || type == "衣服" ) {
				Debug.LogError ( "进入装备选择区域" ) ;
				//装备了
				
				foreach ( Transform child in grid.transform ) {
					if ( child.name == "箱子空格(Clone)" || child.name == "箱子加号(Clone)" ) {
						continue ;
					}
					GameObject it = child.transform.gameObject ;
					if ( SelectItem.GetComponent < global::item > ().type == it.GetComponent < global::item > ().type ) {
						it.GetComponent < global::item > ().equipkuang.SetActive ( false ) ;
						it.GetComponent < global::item > ().equip = 0 ;
					}
					if ( SelectItem.GetComponent < global::item > ().type.IndexOf ( "武器" ) > 1 && it.GetComponent < global::item > ().type.IndexOf ( "武器" ) > 1 ) {
						it.GetComponent < global::item > ().equipkuang.SetActive ( false ) ;
						it.GetComponent < global::item > ().equip = 0 ;
					}
					
				}
				SelectItem.GetComponent < item > ().equipkuang.SetActive ( true ) ;
				SelectItem.GetComponent < item > ().equip = 1 ;
				
				//最后一次装备的
				
				
				PlayerPrefs.SetInt ( "最后一次装备", SelectItem.GetComponent < item > ().itemId ) ;
				grid.GetComponent < initItem > ().属性刷新 () ;
				
			}
			
			//近战
			if ( type == "近战武器" || type == "远程武器" || type == "魔法武器" ) {
				
				// Outside battle the weapon id is saved under 选中装备1, and in battle zhandou.equip
				// receives it. Either way xingdong runs and the method returns.
				if ( !战斗UI.active ) {
					PlayerPrefs.SetInt ( PlayerPrefsGet.选中装备1, SelectItem.GetComponent < item > ().itemId ) ;
				} else {
					战斗UI.GetComponent < zhandou > ().equip ( SelectItem.GetComponent < item > ().itemId ) ;
					
				}
				
				战斗UI.GetComponent < zhandou > ().xingdong () ;
				return ;
				
			}
			
			
			Debug.LogError ( "66666666666666666666666666666666666" + SelectItem.transform.parent.name ) ;
			// Food used while 战斗UI is active also calls xingdong.
			if ( type == "食物" || type == "合成食物" ) {
				if ( 战斗UI.activeSelf ) {
					战斗UI.GetComponent < zhandou > ().xingdong () ;
				}
			}
			
			SelectItem.GetComponent < item > ().use = 1 ;
		}
		// Moves 道具属性框 to x 1500, away from the x 0 that the showing methods set; the returns above
		// skip this step.
		道具属性框.transform.localPosition = new Vector2 ( 1500, 道具属性框.transform.localPosition.y ) ;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Returns true only when more than 24 hours have passed since the hour stored under 厕所周期. For
	/// example, hour 50 with a stored 20 gives true, while 44 gives false.
	/// </summary>
	public bool biedehuang()
	{
		bool suc=false;
		int hour=PlayerPrefs.GetInt("hour");
		
		int lasttime=PlayerPrefs.GetInt(PlayerPrefsGet.厕所周期);
		if(hour-lasttime <= 24){
			
			Debug.LogError("now==="+hour);
			Debug.LogError("lasttime==="+lasttime);
			Debug.LogError("zhouqi==="+24);
			
			
			suc=false;
		}else{
			
			suc=true;
		}
		return suc;
	}
}

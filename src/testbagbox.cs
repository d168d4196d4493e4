/*
 * A debug button handler that logs saved storage as "id  count" lines. Chest slots box_item_0
 * through box_item_200 each hold a string that fenge.str_to_int turns into id and count. Bag slots
 * 1 through 100 keep id and count under separate int keys.
 */
using UnityEngine;
using System.Text;
using UnityEngine.UI;

using LitJson;

public class testbagbox : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    public void OnClick()
    {
        string str_temp = string.Empty;
        Debug.LogError("box check start!");
        for (int i = 0; i <= 200; i++)
        {
            // An empty string marks an unused chest slot. A filled one must yield at least two
            // values, or the [1] index throws.
            if (PlayerPrefs.GetString("box_item_" + i).Length == 0)
                continue;
            int id = fenge.str_to_int(PlayerPrefs.GetString("box_item_" + i))[0];
            int count = fenge.str_to_int(PlayerPrefs.GetString("box_item_" + i))[1];
            str_temp = id + "  " + count + string.Empty;
            Debug.LogError(str_temp);
        }
        Debug.LogError("box check end!");

        Debug.LogError("bag check start!");
        string str_temp1 = string.Empty;
        for (int i = 0; i < 100; i++)
        {
            int temp_ID = i + 1;
            int id = PlayerPrefs.GetInt("bag_item_" + temp_ID + "_id");
            // Id 0, which is also what GetInt returns for a missing key, marks an empty bag slot.
            if (id == 0)
                continue;
            int count = PlayerPrefs.GetInt("bag_item_" + temp_ID + "_count");
            str_temp1 = id + "  " + count + string.Empty;
            Debug.LogError(str_temp1);
        }
        Debug.LogError("bag check end!");
    }
}

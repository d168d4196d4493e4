/*
 * Click handler for a status icon: it picks a description by exact match on the object's own name
 * and stores it in PlayerPrefs under tishiwenzi. Names are compared as whole strings, so any other
 * name falls through every branch. An unmatched name stores an empty string, which replaces any
 * earlier text.
 */
using UnityEngine;

public class 状态描述 : MonoBehaviour {

    public void OnClick() {
        string 描述 = "";

        // Temperature names come first: 寒冷, 严寒 and 微冷 on the cold side, then 微热, 炎热 and 酷热 for
        // heat.
        if (gameObject.name == "寒冷")
        {
            描述 = "寒冷的空气围绕在你的身边，你感觉血液都快凝固了，生命在不断的流失";
        }
        else if (gameObject.name == "严寒")
        {
            描述 = "你呼出的空气都立马结成冰，整个人在严寒中瑟瑟发抖，生命在不断流失";
        }
        else if (gameObject.name == "微冷")
        {
            描述 = "你开始感觉到有点寒冷了，注意保暖";
        }
        else if (gameObject.name == "微热")
        {
            描述 = "你开始感觉到有点热了，注意降温";
        }
        else if (gameObject.name == "炎热")
        {
            描述 = "炎热的天气笼罩着大地，你汗如雨下，身体水分在不断流失";
        }
        else if (gameObject.name == "酷热") 
        {
            描述 = "酷暑的天气让你的汗都瞬间蒸发，身体都在逐渐干枯";
        }
        else if (gameObject.name == "轻伤")
        {
            // Four injury levels follow, from 轻伤 to 濒死.
            描述 = "你受到了轻微伤害，注意恢复";
        }
        else if (gameObject.name == "中伤")
        {
            描述 = "你受到了一定的伤害，速度恢复";
        }
        else if (gameObject.name == "重伤")
        {
            描述 = "你受到了严重的伤害，赶快恢复";
        }
        else if (gameObject.name == "濒死")
        {
            描述 = "你已经在濒死的边缘，再不恢复就挂了！";
        }
        else if (gameObject.name == "眩晕")
        {
            // Needs follow: 眩晕, 无力, 口渴 and 饥饿, then 大眩晕 and the four 至极 forms.
            描述 = "你的精神开始降低，需要回复";
        }
        else if (gameObject.name == "无力")
        {
            描述 = "你的体力开始降低，需要睡觉";
        }
        else if (gameObject.name == "口渴")
        {
            描述 = "你身体的水分已经开始降低，需要补充水分";
        }
        else if (gameObject.name == "饥饿")
        {
            描述 = "你的肚子已经在咕咕叫，需要补充食物";
        }
        else if (gameObject.name == "大眩晕")
        {
            描述 = "你的精神太低了，走路都开始摇晃";
        }
        else if (gameObject.name == "口渴至极")
        {
            描述 = "你的水分值太低了，已经口渴到头晕眼花，赶快喝水";
        }
        else if (gameObject.name == "饥饿至极")
        {
            描述 = "你的肚子已经前胸贴后背，再不吃东西就饿死了";
        }
        else if (gameObject.name == "眩晕至极")
        {
            描述 = "你已经晕到走路都在摇晃，再不休息就要晕死了";
        }
        else if (gameObject.name == "无力至极")
        {
            描述 = "你已经虚弱到拿不动一根筷子，赶快去睡觉";
        }
        else if (gameObject.name == "受到辐射")
        {
            // Illness and effect states, from 受到辐射 through 中毒.
            描述 = "周围的辐射已经开始侵蚀你的身体";
        }
        else if (gameObject.name == "感冒")
        {
            描述 = "感冒发烧中，体力在不断降低";
        }
        else if (gameObject.name == "发烧")
        {
            描述 = "发烧使你的体温升高，水分不断消耗";
        }
        else if (gameObject.name == "拉肚子")
        {
            描述 = "拉肚子......肚子都空了";
        }
        else if (gameObject.name == "精神恍惚")
        {
            描述 = "精神恍惚中，精神值持续降低";
        }
        else if (gameObject.name == "高烧")
        {
            描述 = "高温让你的身体不断流失水分";
        }
        else if (gameObject.name == "发冷")
        {
            描述 = "全身都在不断发冷，体温降低中";
        }
        else if (gameObject.name == "感染")
        {
            描述 = "你受到了感染，感染值在不断上升";
        }
        else if (gameObject.name == "受伤")
        {
            描述 = "你的伤口还没愈合，生命在不断流失";
        }
        else if (gameObject.name == "精神刺激")
        {
            描述 = "你受到了精神刺激，精神高度兴奋中，但是身体却在不断虚弱";
        }
        else if (gameObject.name == "中毒")
        {
            描述 = "你中了未知的毒素，全身都在不断虚弱";
        }
        else if (gameObject.name == "便意")
        {
            // Toilet and dirt states close the chain, ending with 超级肮脏.
            描述 = "你需要上厕所了，不然憋着没法快速行动";
        }
        else if (gameObject.name == "大便意")
        {
            描述 = "再不上厕所就要憋死了，你已经快没法行动";
        }
        else if (gameObject.name == "憋死")
        {
            描述 = "憋死了";
        }
        else if (gameObject.name == "肮脏")
        {
            描述 = "好臭，你有多久没洗澡了？";
        }
        else if (gameObject.name == "超级肮脏")
        {
            描述 = "长期没洗澡让你闻上去像一条咸鱼";
        }
        // This is written even when empty, so the stored value is always the last clicked icon's
        // text or an empty string.
        PlayerPrefs.SetString("tishiwenzi",描述);
    }
}

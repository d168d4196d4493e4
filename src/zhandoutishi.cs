/*
 * Builds one-line battle-log messages as rich-text strings. Most methods reload the template table
 * from InitXml on saveOB at each call. Each picks one row by a fixed ID (1, 2, 12, 13 and 15–20),
 * joins a chosen set of its des fragments, and turns square brackets into angle brackets so
 * bracketed template markup becomes Unity rich-text tags. They then replace the placeholder words
 * with the arguments. The weapon-effect methods build their text from fixed words around a color
 * tag instead of a table row. Every returned line ends in "\n".
 */
using UnityEngine;
using System.Collections.Generic;

public class zhandoutishi : MonoBehaviour {
		
	public GameObject saveOB;
	/// <summary>
	/// Starts empty; Start replaces it, and every method reloads it, so a call made before Start
	/// still gets a filled table.
	/// </summary>
	public Dictionary<int,zhandoutishidic> zhandoutishi_dic = new Dictionary<int, zhandoutishidic>();
	void Start () {
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
	}

	//玩家普通攻击文字
	public string putonggongji (string 武器名字 ,int 伤害数值 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str1 = string.Empty;
		// The indexer throws KeyNotFoundException if the table has no row 1; every row lookup
		// below behaves the same way.
		zhandoutishidic dic = zhandoutishi_dic[1];
		str1 += dic .des2 +dic.des3 + dic.des4 + dic.des5 + dic.des6 + "\n";
		// An example fragment "[b]x[/b]" becomes "<b>x</b>". The conversion runs before arguments
		// are inserted, so brackets inside an argument are converted too.
		str1 = str1.Replace("[","<");
		str1 = str1.Replace("]",">");
		// Replace swaps every occurrence. For example, with damage 25, "造成伤害数值点" becomes "造成25点".
		// If the weapon name itself contained the word 伤害数值, the next line would replace that as
		// well.
		str1 = str1.Replace("武器名字",武器名字);
		str1 = str1.Replace("伤害数值",""+伤害数值);
		return str1;
	}
	
	//玩家暴击文字
	public string baoji (string 武器名字 , int 伤害数值 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str2 = string.Empty;
		zhandoutishidic dic = zhandoutishi_dic[2];
		str2 += dic.des2 + dic.des3 + dic.des4 + dic.des5 + dic.des6 + "\n";
		str2 = str2.Replace("[","<");
		str2 = str2.Replace("]",">");
		str2 = str2.Replace("武器名字",武器名字);
		str2 = str2.Replace("伤害数值",""+伤害数值);
		return str2;
	}
	
	//怪物普通攻击文字
	public string monsterAttack (string 怪物名字 , int 伤害数值 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		zhandoutishidic dic = zhandoutishi_dic[12];
		// Row 12 also serves 玩家格挡 and 玩家被格挡. 玩家格挡 uses the same four fragments, so it returns the
		// same text as this method for the same arguments.
		str3 += dic.des1 + dic.des2 + dic.des5 + dic.des6 + "\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("怪物名字",怪物名字);
		str3 = str3.Replace("伤害数值",""+伤害数值);
		return str3;
	}
	
	//玩家闪避文字
	public string 玩家闪避 (string 怪物名字  )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		zhandoutishidic dic = zhandoutishi_dic[13];
		// Only des1 and des2 are used, and no damage number is inserted.
		str3 += dic.des1 + dic.des2 + "\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("怪物名字",怪物名字);
		return str3;
	}
	
	//玩家格挡文字
	public string 玩家格挡 (string 怪物名字 , int 伤害数值)
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		zhandoutishidic dic = zhandoutishi_dic[12];
		str3 += dic.des1 + dic.des2 + dic.des5 + dic.des6 + "\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("怪物名字",怪物名字);
		str3 = str3.Replace("伤害数值",""+伤害数值);
		return str3;
	}

	//武器直接伤害文字
	public string 武器直接伤害 (string 武器名 ,string 武器特效 ,string 武器颜色, int 伤害数值 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		// With 武器名 "刀", 武器颜色 "ff0000", 武器特效 "火焰" and damage 30, the result is
		// "刀发动<color=#ff0000>火焰</color>造成30点附加伤害\n". 武器颜色 is expected without the leading "#".
		str3 += 武器名 + "发动" + "<color=#" + 武器颜色 + ">" + 武器特效 + "</color>" + "造成" + 伤害数值 + "点附加伤害\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("武器名",武器名);
		str3 = str3.Replace("伤害数值",""+伤害数值);
		return str3;
	}

	//武器持续伤害文字
	public string 武器持续伤害 (string 武器名 ,string 武器特效 ,string 武器颜色, int 伤害数值 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		str3 += 武器名 + "发动" + "<color=#" + 武器颜色 + ">" + 武器特效 + "</color>" + "造成" + 伤害数值 + "点持续伤害\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("武器名",武器名);
		str3 = str3.Replace("伤害数值",""+伤害数值);
		return str3;
	}

	//武器击晕文字
	public string 武器击晕 (string 武器名 ,string 武器特效 ,string 武器颜色, int 伤害数值 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		// The damage value is accepted but does not appear in this message.
		str3 += 武器名 + "发动" + "<color=#" + 武器颜色 + ">" + 武器特效 + "</color>" + "击晕了对手" +"\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("武器名",武器名);
		str3 = str3.Replace("伤害数值",""+伤害数值);
		return str3;
	}

	//玩家吸血文字
	public string 武器吸血 (string 武器名 ,string 武器特效 ,string 武器颜色, int 伤害数值 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		str3 += 武器名 + "发动" + "<color=#" + 武器颜色 + ">" + 武器特效 + "</color>" + "吸血" + 伤害数值 + "点\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("武器名",武器名);
		str3 = str3.Replace("伤害数值",""+伤害数值);
		return str3;
	}

	//玩家被格挡文字
	public string 玩家被格挡 (string 武器名 , int 伤害数值 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		zhandoutishidic dic = zhandoutishi_dic[12];
		// Uses des2–des4 of row 12, a different set from monsterAttack, and fills the weapon name
		// instead of the monster name.
		str3 += dic.des2 + dic.des3 + dic.des4 + "\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("武器名",武器名);
		str3 = str3.Replace("伤害数值",""+伤害数值);
		return str3;
	}

	//怪物直接伤害技能
	public string 怪物直接伤害技能 (string 怪物名字 ,string 怪物技能 , int 伤害数值 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		zhandoutishidic dic = zhandoutishi_dic[15];
		// The skill name is inserted directly between des7 and des10, not through a placeholder,
		// so it is not bracket-converted twice or replaced.
		str3 += dic.des7 + 怪物技能 + dic.des10 + dic.des11 + dic.des12 + "\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("怪物名字",怪物名字);
		str3 = str3.Replace("伤害数值",""+伤害数值);
		return str3;
	}

	//敌方持续伤害技能
	public string 敌方持续伤害技能 (string 怪物名字 ,string 怪物技能 , int 回合数 , int 伤害数值 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		zhandoutishidic dic = zhandoutishi_dic[16];
		// Both 伤害数值 and 回合数 are filled. The damage is replaced first, so a template word
		// containing both would lose its damage part first.
		str3 += dic.des1 + dic.des7 + 怪物技能 + dic.des10 + dic.des11 + dic.des12 + dic.des13 + dic.des15 + dic.des16 + "\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("怪物名字",怪物名字);
		str3 = str3.Replace("伤害数值",""+伤害数值);
		str3 = str3.Replace("回合数",""+回合数);
		return str3;
	}

	//敌方停止行动技能
	public string 敌方停止行动技能 (string 怪物名字 ,string 怪物技能 , int 回合数 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		zhandoutishidic dic = zhandoutishi_dic[17];
		str3 += dic.des1 + dic.des7 + 怪物技能 + dic.des10 + dic.des15 + dic.des16 + "\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("怪物名字",怪物名字);
		str3 = str3.Replace("回合数",""+回合数);
		return str3;
	}

	//敌方吸血技能
	public string 敌方吸血技能 (string 怪物名字 ,string 怪物技能 , int 伤害数值 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		zhandoutishidic dic = zhandoutishi_dic[18];
		str3 += dic.des1 + dic.des7 + 怪物技能 + dic.des10 + dic.des11 + dic.des12 + "\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("怪物名字",怪物名字);
		str3 = str3.Replace("伤害数值",""+伤害数值);
		return str3;
	}

	//敌方诅咒技能
	public string 敌方诅咒技能 (string 怪物名字 ,string 怪物技能 , int 回合数 ,string 降低属性 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		zhandoutishidic dic = zhandoutishi_dic[19];
		// The lowered attribute name is spliced in verbatim between des10 and des15.
		str3 += dic.des1 + dic.des7 + 怪物技能 + dic.des10 + 降低属性 + dic.des15 + dic.des16 + "\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("怪物名字",怪物名字);
		str3 = str3.Replace("回合数",""+回合数);
		return str3;
	}

	//敌方攻击我方增加感染值技能
	public string 敌方攻击我方增加感染值 (string 怪物名字 ,string 怪物技能 , int 回合数 ,string 降低属性 )
	{
		zhandoutishi_dic = saveOB.GetComponent<InitXml>().get_zhandoutishi_dic();
		string str3 = string.Empty;
		zhandoutishidic dic = zhandoutishi_dic[20];
		// Same layout and replacements as 敌方诅咒技能, read from row 20 instead of 19.
		str3 += dic.des1 + dic.des7 + 怪物技能 + dic.des10 + 降低属性 + dic.des15 + dic.des16 + "\n";
		str3 = str3.Replace("[","<");
		str3 = str3.Replace("]",">");
		str3 = str3.Replace("怪物名字",怪物名字);
		str3 = str3.Replace("回合数",""+回合数);
		return str3;
	}

}

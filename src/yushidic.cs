/*
 * Holds one washroom level. show reads Name, HuiFu as key:value pairs split by |, and 周期 as
 * cooldown hours.
 */
using UnityEngine;

public class yushidic : MonoBehaviour {
    public int ID { get; set; }
    public string Name { get; set; }
    public string Cailiao { get; set; }
    public string HuiFu { get; set; }
    public string Image { get; set; }
    public int 周期 { get; set; }
    public int 体力 { get; set; }
    public int 生命 { get; set; }
    public int 精神 { get; set; }
}

/*
 * One merchant row: shangrenpre parses demand into the goods shown as buttons and reads Name and
 * speak for its header text.
 */
using UnityEngine;

public class shangrendic : MonoBehaviour {

    public int ID { get; set; }

    public string Name { get; set; }

    public string Des { get; set; }

    public string ProductId1 { get; set; }

    public string itemids { get; set; }

    public int Number { get; set; }


    public int spring { get; set; }

    public int summer { get; set; }

    public int Autumn { get; set; }

    public int winter { get; set; }

    public string demand { get; set; }

    public string speak { get; set; }

}

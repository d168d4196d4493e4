/*
 * Data record for one crafting recipe. maketable reads ID, Name, Des, ProductId, costtime and
 * productionpremise, and parses cailiao as id:count pairs joined by "|".
 */
using UnityEngine;

public class maketabledic:MonoBehaviour
{
		public int ID { get; set; }
		public string Name { get; set; }
		public string Des { get; set; }
		public int ProductId { get; set; }
		public string cailiao { get; set; }
		public int cailiao1 { get; set; }
		public string cailiao1_name { get; set; }
		public int  cailiao1_num { get; set; }
		public int cailiao2 { get; set; }
		public string cailiao2_name { get; set; }
		public int  cailiao2_num { get; set; }
		public int cailiao3 { get; set; }
		public string cailiao3_name { get; set; }
		public int  cailiao3_num { get; set; }
		public int costtime { get; set; }
		public int productionpremise { get; set; }
		
}

/*
 * Polls PlayerPrefs every frame for messages that other scripts leave under four keys, and
 * displays them. Square brackets are turned into angle brackets, so "[b]" reaches the text as
 * "<b>". A message under tishiwenzi spawns a new copy of tishiob at this object's position. The
 * keys tishiwenzi1 to tishiwenzi3 reuse the single tishiob1 popup, whose tishiwenzi script hides
 * it again. Each key is deleted once it is shown, so every message appears once.
 */
using UnityEngine;

public class tishi : MonoBehaviour {

    public GameObject tishiob;
    public GameObject tishiob1;
    public GameObject tishiob2;
    public GameObject tishiob3;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (PlayerPrefs.GetString("tishiwenzi").Length > 0) {
            string tishiwenzi = PlayerPrefs.GetString("tishiwenzi");
            tishiwenzi = tishiwenzi.Replace("[", "<");
            tishiwenzi = tishiwenzi.Replace("]", ">");
            GameObject newOB = Instantiate(tishiob);
            newOB.transform.SetParent(transform);
            newOB.transform.position = new Vector2(transform.position.x, transform.position.y);
            newOB.transform.localScale = new Vector3(1, 1, 1);

            newOB.GetComponent<AnimMsgScript>().SetText(tishiwenzi);
            // Deleting the key is what stops another copy from spawning on the next frame.
            PlayerPrefs.DeleteKey("tishiwenzi");
        }


        if (PlayerPrefs.GetString("tishiwenzi1").Length > 0)
        {
            // SetText activates tishiob1, so at most one of the keys 1 to 3 is shown per frame.
            // The early return also skips the remaining keys until a later frame.
            if (tishiob1.active == true)
                return;
            string tishiwenzi1 = PlayerPrefs.GetString("tishiwenzi1");
            PlayerPrefs.DeleteKey("tishiwenzi1");
            tishiwenzi1 = tishiwenzi1.Replace("[", "<");
            tishiwenzi1 = tishiwenzi1.Replace("]", ">");
            // Unlike keys 2 and 3, this path keeps tishiob1's current position.
            tishiob1.transform.SetParent(transform);
            tishiob1.transform.localScale = new Vector3(1, 1, 1);

            tishiob1.GetComponent<tishiwenzi>().SetText(tishiwenzi1);
            
        }


        if (PlayerPrefs.GetString("tishiwenzi2").Length > 0)
        {
            if (tishiob1.active == true)
                return;
            string tishiwenzi2 = PlayerPrefs.GetString("tishiwenzi2");
            PlayerPrefs.DeleteKey("tishiwenzi2");
            tishiwenzi2 = tishiwenzi2.Replace("[", "<");
            tishiwenzi2 = tishiwenzi2.Replace("]", ">");
            // Channels 2 and 3 display through tishiob1, so they wait until it is hidden.
            tishiob1.transform.SetParent(transform);
            tishiob1.transform.position = new Vector2(transform.position.x, transform.position.y );
            tishiob1.transform.localScale = new Vector3(1, 1, 1);

            tishiob1.GetComponent<tishiwenzi>().SetText(tishiwenzi2);
        }


        if (PlayerPrefs.GetString("tishiwenzi3").Length > 0)
        {
            if (tishiob1.active == true)
                return;
            string tishiwenzi3 = PlayerPrefs.GetString("tishiwenzi3");
            PlayerPrefs.DeleteKey("tishiwenzi3");
            tishiwenzi3 = tishiwenzi3.Replace("[", "<");
            tishiwenzi3 = tishiwenzi3.Replace("]", ">");
            tishiob1.transform.SetParent(transform);
            tishiob1.transform.position = new Vector2(transform.position.x, transform.position.y );
            tishiob1.transform.localScale = new Vector3(1, 1, 1);

            tishiob1.GetComponent<tishiwenzi>().SetText(tishiwenzi3);
        }
    }
}

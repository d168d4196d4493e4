/*
 * Plays background music and one-shot effects through this object's AudioSource. LoadingScene
 * picks the background clip from whichever panel is active and stores it in 当前背景音乐. Update then
 * replays that clip whenever the source falls silent, stops it every frame while sound is off, and
 * leaves it alone while the post-battle resource panel is up. The effect methods return early when
 * soundSwitch is 0 and use PlayOneShot, so the music keeps playing under them. SoundSwitch flips
 * the flag, saves it and swaps this object's Image sprite.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour {

    public  List<AudioClip> BgSoundlist;

    public List<Sprite> musicImage;

    public List<AudioClip> Musiclist;

    //当前的背景音乐
    public AudioClip 当前背景音乐;

    public AudioClip 战斗音乐1;

    public AudioClip 战斗音乐2;

    public AudioClip 战斗音乐3;

    public AudioClip 近程攻击音效;

    public AudioClip 远程攻击音效;

    public AudioClip 法术攻击音效;

    public AudioClip 僵尸攻击; 

    public AudioClip 僵尸受伤;

    public AudioClip 僵尸死亡;

    public AudioClip 食品音效;

    public AudioClip 喝水音效;

    public AudioClip 药剂音效;

    public AudioClip 装备音效;

    public AudioClip 胜利音效;

    public AudioClip hupo;

    public AudioClip kongcheng;

    public AudioClip mudi;

    public AudioClip pingyuan;

    public AudioClip senlin;

    public AudioClip shamo;

    public AudioClip zaoze;

    public AudioClip 通用背景音乐;


    public GameObject UI_zhandou;

    public GameObject UI_smallmap;

    public GameObject UI_主界面;

    public GameObject UI_战斗胜利后资源界面;



    //音效开关 0 关闭 1 打开

    public int soundSwitch =1;

    /// <summary>
    /// Cached in Start; the effect methods use this cached value, while 音乐修改 and LoadingScene fetch
    /// it again.
    /// </summary>
    AudioSource au;


	// Use this for initialization
    void Start()
    {

        // Sound starts on in every run; the saved SoundSwitch value is only read back inside
        // SoundSwitch().
        soundSwitch= 1;
        au = GetComponent<AudioSource>();

    }
    public void 音乐修改(int index)
    {

        au = GetComponent<AudioSource>();
        // Index 1–3 choose a clip and any other index replays the current one; 当前背景音乐 is left
        // unchanged, so once this clip ends Update switches back to 当前背景音乐.
        if (index == 1)
        {
            au.clip = hupo;
        }
        else if (index == 2)
        {
            au.clip = kongcheng;
        }
        else if (index == 3)
        {
            au.clip = 战斗音乐1;
        }

        au.Play();
    }
    public void refreshUISound()
    { 
    
    
    }


    //检测加载的场景，更换音乐
    public IEnumerator LoadingScene()
    {
        au = GetComponent<AudioSource>();
        // A positive 音乐不变 flag is used up and delays the panel check by two seconds.
        if (PlayerPrefs.GetInt("音乐不变") > 0)
        {
            PlayerPrefs.DeleteKey("音乐不变");
            yield return new WaitForSeconds(2);
        
        }
        // Panels are checked in the order battle, main, small map; a battle picks one of three
        // tracks, since integer Random.Range(0, 3) returns 0, 1 or 2. With none active, hupo is
        // set without stopping first.
        if (UI_zhandou.activeSelf)
        {
            au.Stop();
            int suiji = Random.Range(0,3);
            if (suiji == 0)
            {
                当前背景音乐 = 战斗音乐1;
            }
            else if (suiji == 1)
            {
                当前背景音乐 = 战斗音乐2;
            }
            else if (suiji == 2)
            { 当前背景音乐 = 战斗音乐3; }

        }
        else if(UI_主界面.activeSelf)
        {
            au.Stop();
            当前背景音乐 = 通用背景音乐;
        
        }
        else if (UI_smallmap.activeSelf)
        {
            au.Stop();
            当前背景音乐 = zaoze;
        }
        else
        {
            当前背景音乐 = hupo;
        }
      

        au.clip = 当前背景音乐;
        au.Play();

        yield return new WaitForSeconds(2);
       

    }

    

    //按键音效
    public void OnClick(AudioClip AudioClip)
    {
        if (soundSwitch == 0) { return;}

        au.PlayOneShot(AudioClip);


    }

	//战斗胜利
    public void BattleWin()
    {

        if (soundSwitch == 0) { return; }

        au.PlayOneShot(胜利音效);
    }

    //武器的攻击音效
    public void weapon(int weaponType)
    {
        if (soundSwitch == 0) { return; }

        if (weaponType == 1)
        {
            au.PlayOneShot(近程攻击音效);
        }
        else if (weaponType == 2)
        {
            au.PlayOneShot(远程攻击音效);
        }
        else if (weaponType == 3)
        {
            au.PlayOneShot(法术攻击音效);
        }
    }

	
	//使用道具的音效
	public  void useItem(string sound)
	{
		if (soundSwitch == 0) { return; }
		if (sound == "chidongxi")
		{
			au.PlayOneShot(食品音效);
		}
		else if (sound == "heshui")
		{
			au.PlayOneShot(喝水音效);
		}
		else if (sound == "yaoji")
		{
			au.PlayOneShot(药剂音效);
		}
		else if (sound == "zhuangbei")
		{
			au.PlayOneShot(装备音效);
		}
	}
    //音乐开关
    public void SoundSwitch()
    {
        if (soundSwitch == 0)
        {
            PlayerPrefs.SetInt("SoundSwitch", 1);
        }
        else
        {
            PlayerPrefs.SetInt("SoundSwitch", 0);
        }
        soundSwitch = PlayerPrefs.GetInt("SoundSwitch");

        // musicImage needs at least two sprites: index 0 for off, 1 for on.
        GetComponent<Image>().sprite = musicImage[soundSwitch];

    }

    void Update()
    {

        // While the post-battle resource panel is up, music is neither stopped nor restarted.
        if (UI_战斗胜利后资源界面 != null && UI_战斗胜利后资源界面.activeSelf)
        {
            return;
        }

        if (soundSwitch == 0)
        {
            au.Stop();
            return;
        }
        // Restarting whenever playback ends makes 当前背景音乐 loop.
        if (!au.isPlaying)
        {
            au.clip = 当前背景音乐;
            au.Play();
        }

    }

}

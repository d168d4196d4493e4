using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class loading : MonoBehaviour {

    public Text progressValue;
    private AsyncOperation prog;

    public int click;
	
	// Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// click guards against starting a second async load on repeated presses.
    /// </summary>
    public void OnClick()
    {
        if(click==0)
        {
            click=1;
            prog = SceneManager.LoadSceneAsync("main");
            StartCoroutine(LoadingScene());
        }
    }

	void setProgressValue(int value){
		progressValue.text = value+"%";
	}

    IEnumerator LoadingScene()
    {
        // Activation is held back so the percentage can count up to 100 before the scene switches.
        prog.allowSceneActivation = false;
        //设备上进度条更新速度不一致，所以不能依赖真实进度条更新UI
        //we assign the real progress to a percentage progress.
        int toProgress = 0, showProgress = 0;
        // Unity reports at most 0.9 while activation is blocked, so this loop ends at 0.9; e.g.
        // 0.45 shows 45%.
        while (prog.progress < 0.9f)
        {
            //the real progress is 0~0.9,we show it from 0~100%
            toProgress = (int)(prog.progress * 100);
            // Counts up one percent per frame so jumps in real progress look smooth.
            while (showProgress < toProgress)
            {
                ++showProgress;
                setProgressValue(showProgress);
                yield return new WaitForEndOfFrame();
            }
            // Waits a frame for the real progress to move on, so an unchanged value does not spin.
            yield return new WaitForEndOfFrame();
        }

        //这个循环是为了演示效果，真是项目当中可以去掉这个循环
        toProgress = 100;
        while (showProgress < toProgress)
        {
            ++showProgress;
            setProgressValue(showProgress);
            yield return new WaitForEndOfFrame();
        }

        prog.allowSceneActivation = true;
    }
}

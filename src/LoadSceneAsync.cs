/*
 * Preloads scene 1 in the background at a 60 fps target and holds its activation until
 * GetLoadedLevel is called. It also asks EnergyManager to start its countdown whenever the gem
 * count is zero.
 */
using UnityEngine;
using System.Collections;

public class LoadSceneAsync : Singleton<LoadSceneAsync> {

    AsyncOperation loadLevel;

	// Use this for initialization
	void Start () {

        Application.targetFrameRate = 60;

        StartCoroutine("LoadAsync");

        if (Singleton<GemManager>.Instance.GetGemCount() == 0) {
            Singleton<EnergyManager>.Instance.StartEnergyCountDown();

        }

	}

    IEnumerator LoadAsync() 
    { 
        loadLevel = Application.LoadLevelAsync(1);
        // With activation off, the load stops short of switching scenes, so the yield below does
        // not finish until GetLoadedLevel turns it back on.
        loadLevel.allowSceneActivation = false;
        yield return loadLevel;

    }
    /// <summary>
    /// Relies on the coroutine started in Start having already set loadLevel.
    /// </summary>
    public void GetLoadedLevel() { 
        loadLevel.allowSceneActivation = true;
    }
	
	// Update is called once per frame
	void Update () {
        if (Singleton<GemManager>.Instance.GetGemCount() == 0) { 
            Singleton<EnergyManager>.Instance.StartEnergyCountDown();
        }

	}
}

/*
 * Loads a named scene in the background when the stage button is pressed, and shows a loading
 * screen whose slider follows the load progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class uistageselect : MonoBehaviour
{
    public string scenetoload;

    public Slider theslider;
    public GameObject theloadingscreen;

    // Start is called before the first frame update
    void Start()

    {
      
    }

    // Update is called once per frame
    void Update()
    {
        
    }
   
    public void buttonstageselect()
    {
       
        
        StartCoroutine(loadsyncasynchro(scenetoload));
    }

    IEnumerator loadsyncasynchro(string scenetoload)
    {

        
        AsyncOperation operation = SceneManager.LoadSceneAsync(scenetoload);
        theloadingscreen.SetActive(true);

        while (!operation.isDone)
        {
            // Unity reports load progress only up to 0.9 before the scene activates, so dividing
            // by 0.9 stretches that range to 0–1; for example, a progress of 0.45 shows as 0.5.
            float progress = Mathf.Clamp01(operation.progress / 0.9f);
            theslider.value = progress;
            yield return null;
        }
    }
}

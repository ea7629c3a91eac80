/*
 * Drives a full-screen transition by blitting every rendered frame through TransitionMaterial
 * while animating its _Cutoff value. Start sweeps _Cutoff from 1 down toward 0 over about a
 * second. When the found gamemaster reports islevelending, Update starts one sweep back up toward
 * 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

[ExecuteInEditMode]
public class SimpleBlit1 : MonoBehaviour
{
    public Material TransitionMaterial;
    public gamemaster thegamemaster;
    public bool starttransition;
    void Start()
    {
        thegamemaster = GameObject.FindObjectOfType<gamemaster>();
        TransitionMaterial.SetFloat("_Cutoff", 1);
        StartCoroutine(fadeout());
    }
    void Awake()
    {
        TransitionMaterial.mainTexture = TransitionMaterial.mainTexture;
    }
    void Update()
    {
      // The starttransition flag makes this fire once, so only one Transition coroutine runs per
      // level end.
      if(thegamemaster.islevelending == true && !starttransition)
        {
            starttransition = true;
            StartCoroutine(Transition());
        }
    }
    void OnRenderImage (RenderTexture src , RenderTexture dst)
    {
        if(TransitionMaterial!=null)
        {
            Graphics.Blit(src, dst, TransitionMaterial);
        }
       
    }

    public IEnumerator Transition()
    {
        if(!starttransition)
        {
            yield return new WaitForSeconds(0);
        }
        {
            // Unscaled time keeps this sweep, like the one in fadeout, at full speed even when
            // Time.timeScale is 0 or slowed.
            for (float t = 0.0f; t < 1.0f; t += Time.unscaledDeltaTime )
            {
                starttransition = true;
                TransitionMaterial.SetFloat("_Cutoff", t);
                yield return null;
            }
        }

    
    }

    public IEnumerator fadeout()
    {
   
            for (float t = 1f; t > 0.0f; t -= Time.unscaledDeltaTime)
            {
                TransitionMaterial.SetFloat("_Cutoff", t);
                yield return null;
            }

    }
}

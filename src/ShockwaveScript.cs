/*
 * Grows a pooled ring by 0.01 on each axis every physics step until its x scale passes the shared
 * ringsize, then restores the scale captured in Start and hands the object back to LeanPool.
 */
using UnityEngine;

public class ShockwaveScript : MonoBehaviour
{
    // Start is called before the first frame update

    public Vector3 initialsize;
    public static float ringsize = 0.3f;
    void Start()
    {
        initialsize = transform.localScale;
    }

    private void FixedUpdate()
    {
        transform.localScale += new Vector3(0.01f , 0.01f, 0.01f);
        
        if (transform.localScale.x > ringsize)
        {
            // Start runs only once per instance, so the scale is reset here before despawning,
            // which makes a reused ring start again from its original size.
            transform.localScale = initialsize;
            
            Lean.Pool.LeanPool.Despawn(gameObject);
        }
    }
}

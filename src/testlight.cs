using UnityEngine;
using JSAM;
using DG.Tweening;
public class testlight : MonoBehaviour
{

    public bool beat;
    // Start is called before the first frame update

    public Color[] colores;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Music.IsJustChangedBeat())
        {
            flash();
        }

    }

    public void flash()
    {
        beat = !beat;
        // Flipping the light each beat means it is lit on every other beat.
        gameObject.GetComponent<Light>().enabled = !gameObject.GetComponent<Light>().enabled;
        // colores must hold at least one colour, or indexing fails.
        gameObject.GetComponent<Light>().color = colores[Random.Range(0, colores.Length)];

    }
}

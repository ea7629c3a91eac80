using UnityEngine;

/// <summary>
/// The bar that catches the notes. Its trail takes the colour of the bar.
/// </summary>
public class movewithmouse : MonoBehaviour
{
    public GameObject holdingparticles; // use this if you have holdnotes
    public TrailRenderer thetrail; // set in the scene so uistuff.Start can colour it

    public void changetrailred()
    {
        changetrail(Color.red);
    }

    public void changetrailblue()
    {
        changetrail(Color.blue);
    }

    public void changetrailgreen()
    {
        changetrail(Color.green);
    }

    public void changetrailyellow()
    {
        changetrail(Color.yellow);
    }

    void changetrail(Color thecolor)
    {
        thetrail.startColor = thecolor;
        thetrail.endColor = thecolor;
    }
}

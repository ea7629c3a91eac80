/// <summary>
/// What saveloadmanager writes to playerInfo.dat.
/// </summary>
[System.Serializable]
public class playerdata
{
    public int highscore;
    public int highcombo;
}

using UnityEngine;
using System.IO;

public class saveloadmanager : MonoBehaviour
{
 



    /// <summary>
    /// Single shared instance. The first Awake keeps its object across scene loads; copies in later
    /// scenes destroy themselves.
    /// </summary>
    public static saveloadmanager datamanager; // "public class saveloadmanager : MonoBehaviour" and in other scripts "saveloadmanager.datamanager.violles;"
    public int highscore;
    public int highcombo;

    private void Awake()
    {
        if(datamanager == null)
        {
            DontDestroyOnLoad(gameObject);
            datamanager = this;
        }
        else if (datamanager != this)
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void savedata() // not using ...
    {
        // persistentDataPath differs per platform but stays in place between runs.
        string path = Application.persistentDataPath + "/playerInfo.dat"; // the location depends on the os but its sure to be persistant

        playerdata data = new playerdata();
        data.highscore = highscore; // these need to exist in the editor as public variables and as @Serializefield private variables
        data.highcombo = highcombo;

        // WriteAllText replaces the whole file on each save.
        File.WriteAllText(path, JsonUtility.ToJson(data)); // serialize data into the file
    }

    public void loaddata() // not using...
    {
        // With no file yet, highscore and highcombo keep their current values.
        if(File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            string json = File.ReadAllText(Application.persistentDataPath + "/playerInfo.dat");
            // Fields absent from the JSON come back as 0.
            playerdata data = JsonUtility.FromJson<playerdata>(json);

            highscore = data.highscore;
            highcombo = data.highcombo;
        }
    }

}

using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public class GameManager : MonoBehaviour {

    //This script holds the game's state and its saved progress.

    /// <summary>
    /// One state a screen; MenuManager shows the menu of the state on top of its stack.
    /// </summary>
    public enum GameState
    {
        MainMenu,
        MapScreen,
        Loading,
        CustomerScene,
        CongratulationsPopup
    }

    public static GameManager Instance;
    public GameStats gameStats = new GameStats();
    public int levelNumber = 1;

    void Awake()
    {
        Instance = this;
        // With no saved file yet, the defaults of GameStats stand.
        if (File.Exists(SavePath()))
        {
            using (FileStream file = File.OpenRead(SavePath()))
            {
                gameStats = (GameStats)new XmlSerializer(typeof(GameStats)).Deserialize(file);
            }
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            SaveGameStats();
        }
    }

    void OnApplicationQuit()
    {
        SaveGameStats();
    }

    string SavePath()
    {
        return Path.Combine(Application.persistentDataPath, "gameStats.xml");
    }

    void SaveGameStats()
    {
        Directory.CreateDirectory(Application.persistentDataPath);
        using (FileStream file = File.Create(SavePath()))
        {
            new XmlSerializer(typeof(GameStats)).Serialize(file, gameStats);
        }
    }
}

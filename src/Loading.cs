using UnityEngine;

public class Loading : BaseMenu {

    //This script is for the loading screen shown between the map and the level; it goes on by itself.

    void Start()
    {
        Invoke("LoadLevel", 1f);
    }

    void LoadLevel()
    {
        MenuManager.Instance.PushMenu(GameManager.GameState.CustomerScene);
    }
}

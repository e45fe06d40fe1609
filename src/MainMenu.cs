using UnityEngine;

public class MainMenu : BaseMenu {

    //This script is for the main menu screen.

    public void PlayBtnCallBack()
    {
        SoundManager.Instance.Play_OneShot(SoundManager.Instance.click);
        MenuManager.Instance.PushMenu(GameManager.GameState.MapScreen);
    }
}

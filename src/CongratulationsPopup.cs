/*
 * Popup shown after a level: it plays its sound when it starts, and each button plays a click and
 * then navigates through MenuManager.
 */
using UnityEngine;

public class CongratulationsPopup : BaseMenu
{
    // Use this for initialization
    void Start()
    {
        SoundManager.Instance.Play_OneShot(SoundManager.Instance.congratulationsPopup);
    }
    private void Update()
    {

    }
    public void NextBtnCallBack()
    {
        SoundManager.Instance.Play_OneShot(SoundManager.Instance.click);
        // Caps progression at level 6. For example, 5 becomes 6, but 6 stays 6; both branches
        // return to the map.
        if (GameManager.Instance.levelNumber < 6)
        {
            GameManager.Instance.levelNumber += 1;
            MenuManager.Instance.PopMenuToState(GameManager.GameState.MapScreen);
        }
        else
        {
            MenuManager.Instance.PopMenuToState(GameManager.GameState.MapScreen);
        }
    }

    public void HomeBtnCallBack()
    {
        SoundManager.Instance.Play_OneShot(SoundManager.Instance.click);
        MenuManager.Instance.PopMenu();
        MenuManager.Instance.PushMenu(GameManager.GameState.MainMenu);
    }

    public void ReplayBtnCallBack()
    {
        SoundManager.Instance.Play_OneShot(SoundManager.Instance.click);
        MenuManager.Instance.PopMenu();
        MenuManager.Instance.PushMenu(GameManager.GameState.CustomerScene);
    }
}

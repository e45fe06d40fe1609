using UnityEngine;
using UnityEngine.UI;

public class CleaningScene : BaseMenu {

    //This script is for the level screen, where the animal is cleaned with the four tools.

    public static CleaningScene Instance;
    public Image progressBar;
    /// <summary>
    /// 0 to 3 bring out soap, shower, dryer and brush; 4 ends the level. CleaningObject moves the
    /// unlock from one to the next as each tool finishes.
    /// </summary>
    public Button[] scrollBarBtns;
    public Transform animalPlaceHolder;
    public GameObject particle;
    /// <summary>
    /// Soap, shower, dryer and brush, in the order of their buttons.
    /// </summary>
    public TransitionMove[] tools;
    /// <summary>
    /// One animal a level; index 0 is level 1.
    /// </summary>
    public AnimalCleanup[] animals;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // CleaningObject cleans child 0 of the place holder, so the level's animal goes there.
        Instantiate(animals[GameManager.Instance.levelNumber - 1], animalPlaceHolder);
    }

    public void ToolBtnCallBack(int toolNumber)
    {
        SoundManager.Instance.Play_OneShot(SoundManager.Instance.click);
        tools[toolNumber].gameObject.SetActive(true);
        tools[toolNumber].playForward();

        // CleaningObject stops these loops when the tool finishes. The brush sounds only while it
        // is dragged.
        switch (toolNumber)
        {
            case 0:
                SoundManager.Instance.bubbles.Play();
                break;
            case 1:
                SoundManager.Instance.shower.Play();
                break;
            case 2:
                SoundManager.Instance.blower.Play();
                break;
        }
    }

    /// <summary>
    /// The last button: unlocks the next level, which GameManager saves, and shows the popup.
    /// </summary>
    public void DoneBtnCallBack()
    {
        SoundManager.Instance.Play_OneShot(SoundManager.Instance.click);
        GameStats gameStats = GameManager.Instance.gameStats;
        switch (GameManager.Instance.levelNumber)
        {
            case 1:
                gameStats.IsLevel2locked = "False";
                break;
            case 2:
                gameStats.IsLevel3locked = "False";
                break;
            case 3:
                gameStats.IsLevel4locked = "False";
                break;
            case 4:
                gameStats.IsLevel5locked = "False";
                break;
            case 5:
                gameStats.IsLevel6locked = "False";
                break;
        }
        MenuManager.Instance.PushMenu(GameManager.GameState.CongratulationsPopup);
    }
}

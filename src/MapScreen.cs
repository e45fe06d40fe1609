/*
 * Runs the level map menu. On start it gives unlocked level buttons the unlock sprite and shows an
 * interstitial. Each level button records its level on GameManager and pushes the Loading state if
 * that level is playable. Lock flags come from GameManager's gameStats as strings, and only the
 * exact text "False" counts as unlocked.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapScreen : BaseMenu {

    //*******This script is for the level map screen********/ 


    public Sprite unlockImage;
    public Sprite lockImage;
    /// <summary>
    /// Indexed from 0, so levels[1] is level 2; it needs at least six entries because
    /// CheckForLockedLevels writes up to levels[5].
    /// </summary>
    public Image [] levels;
	
	void Start ()
    {
        CheckForLockedLevels();
        ConsoliAds.Instance.ShowInterstitial(0);
	}

    void Update()
    {

    } 

    /// <summary>
    /// This method is used for level callbacks
    /// </summary>
    public void LevelBtnCallBack(int levelNumber)
    {
        SoundManager.Instance.Play_OneShot(SoundManager.Instance.click);

        // This is set before the lock check, so tapping a locked level still changes levelNumber
        // without loading.
        GameManager.Instance.levelNumber = levelNumber;

        switch (levelNumber)
        {
            // Level 1 has no lock flag and always loads.
            case 1:
                    MenuManager.Instance.PushMenu(GameManager.GameState.Loading);
                   
                break;
            case 2:
                if(GameManager.Instance.gameStats.IsLevel2locked == "False")
                {
                    MenuManager.Instance.PushMenu(GameManager.GameState.Loading);
                }
                break;
            case 3:
                if (GameManager.Instance.gameStats.IsLevel3locked == "False")
                {
                    MenuManager.Instance.PushMenu(GameManager.GameState.Loading);
                }
                break;
            case 4:
                if (GameManager.Instance.gameStats.IsLevel4locked == "False")
                {
                    MenuManager.Instance.PushMenu(GameManager.GameState.Loading);
                }
                break;
            case 5:
                if (GameManager.Instance.gameStats.IsLevel5locked == "False")
                {
                    MenuManager.Instance.PushMenu(GameManager.GameState.Loading);
                }
                break;
            case 6:
                if (GameManager.Instance.gameStats.IsLevel6locked == "False")
                {
                    MenuManager.Instance.PushMenu(GameManager.GameState.Loading);
                }
                break;
            // Numbers outside 1 to 6 do nothing beyond the click sound and the levelNumber update.
            default:
                break;
        }

       
    }
   /// <summary>
   ///  This method is used to check which levels are locked and unlocked.
   /// </summary>
    void CheckForLockedLevels()
    {
        // Level 1's button, levels[0], is never touched; the other buttons keep their current
        // sprite unless their flag is exactly "False".
        if(GameManager.Instance.gameStats.IsLevel2locked == "False")
        {
            levels[1].sprite = unlockImage;
        }
        if (GameManager.Instance.gameStats.IsLevel3locked == "False")
        {
            levels[2].sprite = unlockImage;
        }
        if (GameManager.Instance.gameStats.IsLevel4locked == "False")
        {
            levels[3].sprite = unlockImage;
        }
        if (GameManager.Instance.gameStats.IsLevel5locked == "False")
        {
            levels[4].sprite = unlockImage;
        }
        if (GameManager.Instance.gameStats.IsLevel6locked == "False")
        {
            levels[5].sprite = unlockImage;
        }
    }
}

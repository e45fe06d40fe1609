using UnityEngine;
using UnityEngine.UI;

public class MenuButtons : MonoBehaviour {

    //This scripts is for buttons that appear at the right bottom side of the game in main menu screen.
    //it wil toggle those buttons

   
    public TransitionMove[] btns;
    public Image soundBtn;
    public Sprite soundOnSprite;
    public Sprite soundOffSprite;
    /// <summary>
    /// Starts false, so the first press plays forward. It tracks presses only, not whether an
    /// animation has finished.
    /// </summary>
    private bool playForward;
   
	
	void Start ()
    {
        // Only the exact string "False" switches to the off icon. Otherwise the Inspector sprite
        // must already be soundOnSprite, because SoundBtnCallback reads state from it.
        if(GameManager.Instance.gameStats.IsSoundOn == "False")
        {
            soundBtn.sprite = soundOffSprite;
        }
	}

    void Update()
    {

    }

    /// <summary>
    /// This button is used to play reverse or forward play animation to show or hide the buttons.
    /// </summary>
    public void MenuBtnCallback()
    {
        SoundManager.Instance.Play_OneShot(SoundManager.Instance.click);
        if(playForward == false)
        {
            foreach(TransitionMove btn in btns)
            {
                btn.playForward();
            }

            playForward = true;
        }
        else
        {
            foreach (TransitionMove btn in btns)
            {
                btn.playReverse();
            }

            playForward = false;
        }
        
    }

    public void HomeBtnCallback()
    {
        SoundManager.Instance.Play_OneShot(SoundManager.Instance.click);
        MenuManager.Instance.PopMenuToState(GameManager.GameState.MainMenu);
    }

    public void SoundBtnCallback()
    {
        SoundManager.Instance.Play_OneShot(SoundManager.Instance.click);
       
        // Mute state is read from the current sprite. A sprite other than soundOnSprite falls to
        // the else branch and unmutes.
        if(soundBtn.sprite == soundOnSprite)
        {
            soundBtn.sprite = soundOffSprite;
            SoundManager.Instance.MuteSounds();
            // Stored as the strings "False" and "True", matching the exact comparison in Start.
            GameManager.Instance.gameStats.IsSoundOn = "False";
        }
        else
        {
            soundBtn.sprite = soundOnSprite;
            SoundManager.Instance.UnMuteSounds();
            GameManager.Instance.gameStats.IsSoundOn = "True";
        }
    }
}

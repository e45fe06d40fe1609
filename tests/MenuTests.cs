/*
 * Tests cover the corner menu buttons, the sound toggle, Home, map locks with interstitial
 * requests, and saving progress. Restarts are simulated by sending OnApplicationQuit or
 * OnApplicationPause to every object and then calling StartGame again. That restart keeps the save
 * folder the base constructor set, so saved values carry over into the rebuilt game.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using State = GameManager.GameState;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuButtonSlidesTheCornerButtonsOutThenBack()
    {
        MenuButtons corner = Shown<MenuButtons>();
        // Each press slides the buttons for 10 frames: the first press moves them to endPosition,
        // the second back to startPosition.
        corner.MenuBtnCallback();
        Steps(10);
        Assert.All(corner.btns, b => Assert.Equal(b.endPosition.y, b.transform.localPosition.y));
        corner.MenuBtnCallback();
        Steps(10);
        Assert.All(corner.btns, b => Assert.Equal(b.startPosition.y, b.transform.localPosition.y));
        Assert.Equal(2, Played(SoundManager.Instance.click));
    }

    [Fact]
    public void SoundOffIsSavedAndTheNextStartIsMuted()
    {
        Shown<MenuButtons>().SoundBtnCallback();
        Assert.Equal("False", GameManager.Instance.gameStats.IsSoundOn);
        // Turning sound off mutes every AudioSource on the sound manager.
        Assert.All(SoundManager.Instance.GetComponents<AudioSource>(), s => Assert.True(s.mute));

        EngineLoop.SendToAll("OnApplicationQuit");
        StartGame();
        MenuButtons corner = Shown<MenuButtons>();
        // After the restart, the new corner buttons read the saved setting and show the off
        // sprite.
        Assert.Same(corner.soundOffSprite, corner.soundBtn.sprite);
        Assert.All(SoundManager.Instance.GetComponents<AudioSource>(), s => Assert.True(s.mute));

        corner.SoundBtnCallback();
        Assert.Equal("True", GameManager.Instance.gameStats.IsSoundOn);
        Assert.All(SoundManager.Instance.GetComponents<AudioSource>(), s => Assert.False(s.mute));
    }

    [Fact]
    public void HomeGoesBackToTheMainMenuFromALevel()
    {
        // No frame is stepped between Play and the map lookup here.
        Shown<MainMenu>().PlayBtnCallBack();
        Shown<MapScreen>().LevelBtnCallBack(1);
        Steps(51);
        Assert.Equal(new[] { State.MainMenu, State.MapScreen, State.Loading, State.CustomerScene }, Menus());
        Shown<MenuButtons>().HomeBtnCallback();
        Assert.Equal(new[] { State.MainMenu }, Menus());
        Assert.NotNull(Shown<MainMenu>());
    }

    [Fact]
    public void MapOpensOnlyUnlockedLevelsAndAsksForAnInterstitialAtEachShow()
    {
        Shown<MainMenu>().PlayBtnCallBack();
        EngineLoop.Step();
        MapScreen map = Shown<MapScreen>();
        // The levels array is zero-based, so index 2 is level 3.
        Assert.Same(map.lockImage, map.levels[2].sprite);
        map.LevelBtnCallBack(3);
        map.LevelBtnCallBack(7);
        // Pressing locked level 3 or level 7 pushes no state.
        Assert.Equal(new[] { State.MainMenu, State.MapScreen }, Menus());

        // The unlock is made in memory only, and it appears once the map is shown again.
        GameManager.Instance.gameStats.IsLevel3locked = "False";
        Shown<MenuButtons>().HomeBtnCallback();
        Shown<MainMenu>().PlayBtnCallBack();
        EngineLoop.Step();
        map = Shown<MapScreen>();
        // Each of the two map showings asks for one interstitial.
        Assert.Equal(2, ConsoliAds.Instance.interstitialsAsked.Count);
        Assert.Same(map.unlockImage, map.levels[2].sprite);
        Assert.Same(map.lockImage, map.levels[3].sprite);
        map.LevelBtnCallBack(3);
        Assert.Equal(State.Loading, Menus().Last());
        Assert.Equal(3, GameManager.Instance.levelNumber);
    }

    [Fact]
    public void ProgressIsSavedOnPauseAndLoadedAtTheNextStart()
    {
        GameStats stats = GameManager.Instance.gameStats;
        Assert.Equal(new[] { "True", "True", "True" }, new[] { stats.IsSoundOn, stats.IsLevel2locked, stats.IsLevel6locked });
        stats.IsLevel4locked = "False";
        // A pause with false does not save, so the unlock is gone after the restart.
        EngineLoop.SendToAll("OnApplicationPause", false);
        StartGame();
        Assert.Equal("True", GameManager.Instance.gameStats.IsLevel4locked);

        GameManager.Instance.gameStats.IsLevel4locked = "False";
        // A pause with true saves the change, and level 5 stays locked.
        EngineLoop.SendToAll("OnApplicationPause", true);
        StartGame();
        Assert.Equal("False", GameManager.Instance.gameStats.IsLevel4locked);
        Assert.Equal("True", GameManager.Instance.gameStats.IsLevel5locked);
    }
}

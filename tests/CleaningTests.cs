/*
 * Tests drive the cleaning level through its public callbacks and step the engine loop frame by
 * frame. They check the animal sprite, which tool buttons are interactable, the progress bar and
 * the sounds played. xUnit builds a new instance for each test, so every test starts at level 1,
 * reached through the main menu and the map. The first test brings tools 0 to 3 out in order and
 * works each one. The other tests press Done and then follow the congratulations popup's Replay,
 * Next and Home buttons.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using State = GameManager.GameState;

public class CleaningTests : GameTest
{
    /// <summary>
    /// Colliders that tools 0 to 2 are dragged over, in this order.
    /// </summary>
    static readonly string[] foamSpots = { "ObjectCollider", "ObjectCollider2", "ObjectCollider3" };
    /// <summary>
    /// Tests that reach a new cleaning scene look it up again before using this field.
    /// </summary>
    CleaningScene level;

    public CleaningTests()
    {
        OpenLevel(1);
    }

    void OpenLevel(int levelNumber)
    {
        Shown<MainMenu>().PlayBtnCallBack();
        EngineLoop.Step();
        Shown<MapScreen>().LevelBtnCallBack(levelNumber);
        // These 51 frames carry the game through the Loading state, which MenuTests sees before
        // CustomerScene.
        Steps(51);
        level = Shown<CleaningScene>();
    }

    Image Animal()
    {
        // The animal is the placeholder's first child, and its sprite name shows its state, such
        // as "Animal1 dirty".
        return level.animalPlaceHolder.GetChild(0).GetComponent<Image>();
    }

    string ButtonsOn()
    {
        // Gives one character per scroll bar button, for example "01000" when only the second
        // button is interactable.
        return string.Concat(level.scrollBarBtns.Select(b => b.interactable ? "1" : "0"));
    }

    /// <summary>Brings the tool out, then drags it over each foam spot until the tool finishes.</summary>
    GameObject UseOnFoamSpots(int toolNumber)
    {
        GameObject tool = level.tools[toolNumber].gameObject;
        level.ToolBtnCallBack(toolNumber);
        // The tool slides out over 10 frames, so it should stand at its end x before any drag.
        Steps(10);
        Assert.Equal(level.tools[toolNumber].endPosition.x, tool.transform.localPosition.x);
        // Dragging 17 frames on each spot is just enough to fill that spot.
        foreach (string spot in foamSpots) Program.Drag(tool.name, spot, 17);
        return tool;
    }

    [Fact]
    public void AWholeLevelMovesFromToolToTool()
    {
        // A fresh level shows the dirty animal with only the first tool button enabled.
        Assert.Equal("Animal1 dirty", Animal().sprite.name);
        Assert.Equal("10000", ButtonsOn());
        GameObject soap = UseOnFoamSpots(0);
        Assert.False(SoundManager.Instance.bubbles.isPlaying);
        // Finishing the soap enables the next button and sets the bar back to 0.
        Assert.Equal("01000", ButtonsOn());
        Assert.Equal(0f, level.progressBar.fillAmount);
        // The soap is still visible 23 frames after finishing and is hidden by the 25th.
        Steps(23);
        Assert.True(soap.activeInHierarchy);
        Steps(2);
        Assert.False(soap.activeInHierarchy);

        UseOnFoamSpots(1);
        Assert.Equal("00100", ButtonsOn());
        // The second tool fades the dirt overlay's alpha to zero.
        Assert.True(Animal().GetComponent<AnimalCleanup>().dirt.color.a <= 0);
        UseOnFoamSpots(2);
        Assert.Equal("00010", ButtonsOn());
        Assert.Equal("Animal1 fluffy", Animal().sprite.name);

        // The brush, tool 3, has its own BrushCollider instead of the foam spots.
        level.ToolBtnCallBack(3);
        Steps(10);
        Program.Drag("brush", "BrushCollider", 101);
        Assert.Equal("00001", ButtonsOn());
        Assert.Equal("Animal1 normal", Animal().sprite.name);
        Assert.True(level.particle.activeSelf);
        Assert.False(level.progressBar.transform.parent.gameObject.activeSelf);
        Assert.Equal(4, Played(SoundManager.Instance.sparkles));
        // Held on its spot until it is gone, the brush finishes only once.
        Program.Drag("brush", "BrushCollider", 30);
        Assert.Equal(4, Played(SoundManager.Instance.sparkles));
    }

    [Fact]
    public void AToolOnASpotThatIsNotItsOwnDoesNothing()
    {
        // Calling the callbacks directly ignores the buttons' interactable flags, which start as
        // "10000".
        for (int tool = 0; tool < 4; tool++) level.ToolBtnCallBack(tool);
        Assert.True(SoundManager.Instance.blower.isPlaying);
        Assert.False(SoundManager.Instance.brush.isPlaying);
        Steps(10);
        // Each tool dragged over a collider that is not its own leaves the bar at 0.
        Program.Drag("brush", "ObjectCollider", 20);
        Program.Drag("dryer", "ObjectCollider", 20);
        Program.Drag("soap", "BrushCollider", 20);
        Assert.Equal(0f, level.progressBar.fillAmount);

        // Foam fills in 17 steps, and a full spot counts no more.
        Program.Drag("soap", "ObjectCollider", 30);
        // Thirty frames on one spot give the same 0.34 that a single full spot gives.
        Assert.Equal(0.34f, level.progressBar.fillAmount, 3);
    }

    [Fact]
    public void DoneUnlocksTheNextLevelAndShowsThePopup()
    {
        level.DoneBtnCallBack();
        EngineLoop.Step();
        // Lock flags are kept as the strings "True" and "False".
        Assert.Equal("False", GameManager.Instance.gameStats.IsLevel2locked);
        Assert.Equal("True", GameManager.Instance.gameStats.IsLevel3locked);
        // Menus() lists states oldest first, so Last() is the current one.
        Assert.Equal(State.CongratulationsPopup, Menus().Last());
        Assert.Equal(1, Played(SoundManager.Instance.congratulationsPopup));
    }

    [Fact]
    public void PopupReplayGivesAFreshAnimalAtTheSameLevel()
    {
        // The dirt alpha is cleared before Done so that a value of 1 after Replay shows a newly
        // built animal.
        Animal().GetComponent<AnimalCleanup>().dirt.color = new Color(1, 1, 1, 0);
        level.DoneBtnCallBack();
        EngineLoop.Step();
        Shown<CongratulationsPopup>().ReplayBtnCallBack();
        EngineLoop.Step();
        level = Shown<CleaningScene>();
        Assert.Equal(1f, Animal().GetComponent<AnimalCleanup>().dirt.color.a);
        Assert.Equal("Animal1 dirty", Animal().sprite.name);
        Assert.Equal(State.CustomerScene, Menus().Last());
    }

    [Fact]
    public void PopupNextGoesToTheMapWithTheNextLevelAndHomeToTheMainMenu()
    {
        level.DoneBtnCallBack();
        EngineLoop.Step();
        Shown<CongratulationsPopup>().NextBtnCallBack();
        // Next drops the level states, leaving the map on top, and moves the level number on to 2.
        Assert.Equal(new[] { State.MainMenu, State.MapScreen }, Menus());
        Assert.Equal(2, GameManager.Instance.levelNumber);

        Shown<MapScreen>().LevelBtnCallBack(2);
        Steps(51);
        level = Shown<CleaningScene>();
        Assert.Equal("Animal2 dirty", Animal().sprite.name);
        GameManager.Instance.levelNumber = 6;
        level.DoneBtnCallBack();
        EngineLoop.Step();
        Shown<CongratulationsPopup>().HomeBtnCallBack();
        Assert.Equal(State.MainMenu, Menus().Last());
        Assert.NotNull(Shown<MainMenu>());
    }
}

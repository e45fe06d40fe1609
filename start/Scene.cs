// The game's scene, built with the engine stand-in: the objects a Unity scene file would hold, with
// blank sprites and silent clips in place of the art and the sounds.
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    public static void Build()
    {
        GameObject managers = new GameObject("Managers", typeof(GameManager));
        SoundManager sound = managers.AddComponent<SoundManager>();
        sound.click = new AudioClip { name = "click" };
        sound.sparkles = new AudioClip { name = "sparkles" };
        sound.congratulationsPopup = new AudioClip { name = "congratulationsPopup" };
        sound.oneShotSource = managers.AddComponent<AudioSource>();
        sound.brush = Loop(managers, "brush");
        sound.bubbles = Loop(managers, "bubbles");
        sound.shower = Loop(managers, "shower");
        sound.blower = Loop(managers, "blower");

        MenuManager menuManager = managers.AddComponent<MenuManager>();
        GameObject canvas = new GameObject("Canvas", typeof(Canvas)) { tag = "Canvas" };
        menuManager.canvas = canvas.transform;
        // The screens' originals stay under an inactive root, as prefabs stay out of a scene.
        Transform prefabs = Add("Prefabs", null, default);
        prefabs.gameObject.SetActive(false);
        menuManager.menus = new BaseMenu[]
        {
            WithCornerMenu(Screen<MainMenu>(GameManager.GameState.MainMenu, prefabs)),
            MapScreen(prefabs),
            Screen<Loading>(GameManager.GameState.Loading, prefabs),
            CleaningScene(prefabs),
            Screen<CongratulationsPopup>(GameManager.GameState.CongratulationsPopup, prefabs)
        };
    }

    static Transform Add(string name, Transform parent, Vector3 localPosition)
    {
        Transform transform = new GameObject(name).transform;
        transform.SetParent(parent, false);
        transform.localPosition = localPosition;
        return transform;
    }

    static T Add<T>(string name, Transform parent, Vector3 localPosition) where T : Component
    {
        return Add(name, parent, localPosition).gameObject.AddComponent<T>();
    }

    static AudioSource Loop(GameObject go, string clip)
    {
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = clip };
        return source;
    }

    static Sprite Blank(string name)
    {
        return new Sprite { name = name };
    }

    static T Screen<T>(GameManager.GameState state, Transform prefabs) where T : BaseMenu
    {
        T screen = Add<T>(state.ToString(), prefabs, default);
        screen.state = state;
        return screen;
    }

    /// <summary>The corner menu: its button slides the home and sound buttons out and back.</summary>
    static T WithCornerMenu<T>(T screen) where T : BaseMenu
    {
        MenuButtons corner = Add<MenuButtons>("MenuButtons", screen.transform, new Vector3(1220, 60, 0));
        corner.soundOnSprite = Blank("soundOn");
        corner.soundOffSprite = Blank("soundOff");
        TransitionMove home = Slider("HomeBtn", corner.transform, default, new Vector3(0, 100, 0));
        TransitionMove soundBtn = Slider("SoundBtn", corner.transform, default, new Vector3(0, 200, 0));
        corner.soundBtn = soundBtn.gameObject.AddComponent<Image>();
        corner.soundBtn.sprite = corner.soundOnSprite;
        corner.btns = new[] { home, soundBtn };
        return screen;
    }

    static TransitionMove Slider(string name, Transform parent, Vector3 from, Vector3 to)
    {
        TransitionMove move = Add<TransitionMove>(name, parent, from);
        move.startPosition = from;
        move.endPosition = to;
        return move;
    }

    static MapScreen MapScreen(Transform prefabs)
    {
        MapScreen map = WithCornerMenu(Screen<MapScreen>(GameManager.GameState.MapScreen, prefabs));
        map.unlockImage = Blank("unlocked");
        map.lockImage = Blank("locked");
        map.levels = new Image[6];
        for (int i = 0; i < 6; i++)
        {
            map.levels[i] = Add<Image>("Level" + (i + 1), map.transform, new Vector3(200 + i * 160, 360, 0));
            map.levels[i].sprite = i == 0 ? map.unlockImage : map.lockImage;
        }
        return map;
    }

    static CleaningScene CleaningScene(Transform prefabs)
    {
        CleaningScene level = WithCornerMenu(Screen<CleaningScene>(GameManager.GameState.CustomerScene, prefabs));
        Transform barFrame = Add<Image>("ProgressBarFrame", level.transform, new Vector3(640, 680, 0)).transform;
        level.progressBar = Add<Image>("ProgressBar", barFrame, default);
        level.progressBar.fillAmount = 0;
        level.animalPlaceHolder = Add("AnimalPlaceHolder", level.transform, new Vector3(640, 360, 0));
        level.particle = Add<Image>("Particle", level.transform, new Vector3(640, 360, 0)).gameObject;
        level.particle.SetActive(false);

        // Each button is named after the action that presses it; only the first starts unlocked.
        level.scrollBarBtns = new Button[5];
        for (int i = 0; i < 5; i++)
        {
            string name = i < 4 ? "CleaningScene.ToolBtnCallBack " + i : "CleaningScene.DoneBtnCallBack";
            level.scrollBarBtns[i] = Add<Button>(name, level.transform, new Vector3(1200, 600 - i * 100, 0));
            level.scrollBarBtns[i].interactable = i == 0;
        }

        // The tools wait off screen, hidden, and slide in beside their buttons.
        string[] toolNames = { "soap", "shower", "dryer", "brush" };
        level.tools = new TransitionMove[4];
        for (int i = 0; i < 4; i++)
        {
            level.tools[i] = Slider(toolNames[i], level.transform, new Vector3(1400, 600 - i * 100, 0), new Vector3(1100, 600 - i * 100, 0));
            level.tools[i].gameObject.AddComponent<Image>();
            level.tools[i].gameObject.AddComponent<BoxCollider2D>().size = new Vector2(40, 40);
            level.tools[i].gameObject.AddComponent<CleaningObject>().myName = toolNames[i];
            level.tools[i].gameObject.SetActive(false);
        }

        level.animals = new AnimalCleanup[6];
        for (int i = 0; i < 6; i++)
        {
            level.animals[i] = Animal("Animal" + (i + 1), prefabs);
        }
        return level;
    }

    /// <summary>
    /// A dirty animal with its spots, far enough apart that a tool touches one at a time: three for
    /// soap, shower and dryer, each with its water layer as child 0, and one for the brush.
    /// </summary>
    static AnimalCleanup Animal(string name, Transform prefabs)
    {
        AnimalCleanup animal = Add<AnimalCleanup>(name, prefabs, default);
        animal.gameObject.AddComponent<Image>().sprite = Blank(name + " dirty");
        animal.fluffy = Blank(name + " fluffy");
        animal.normal = Blank(name + " normal");
        animal.dirt = Add<Image>("Dirt", animal.transform, default);
        string[] spots = { "ObjectCollider", "ObjectCollider2", "ObjectCollider3" };
        for (int i = 0; i < 3; i++)
        {
            Image foam = Add<Image>(spots[i], animal.transform, new Vector3(-150 + i * 150, i == 1 ? 100 : 0, 0));
            foam.color = new Color(1, 1, 1, 0);
            foam.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(60, 60);
            Add<Image>("Water", foam.transform, default).color = new Color(1, 1, 1, 0);
        }
        Add<BoxCollider2D>("BrushCollider", animal.transform, new Vector3(0, -100, 0)).size = new Vector2(60, 60);
        return animal;
    }
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the stack of screens. Only the top one is shown: it is created afresh from its original
/// each time it comes to the top and destroyed when it leaves, so its Start runs at every show.
/// </summary>
public class MenuManager : MonoBehaviour {

    public static MenuManager Instance;
    /// <summary>
    /// The original of each state's menu.
    /// </summary>
    public BaseMenu[] menus;
    /// <summary>
    /// Where the shown menu is put.
    /// </summary>
    public Transform canvas;
    public Stack<GameManager.GameState> states = new Stack<GameManager.GameState>();
    BaseMenu shownMenu;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        PushMenu(GameManager.GameState.MainMenu);
    }

    public void PushMenu(GameManager.GameState state)
    {
        states.Push(state);
        ShowTopMenu();
    }

    public void PopMenu()
    {
        states.Pop();
        ShowTopMenu();
    }

    public void PopMenuToState(GameManager.GameState state)
    {
        while (states.Peek() != state)
        {
            states.Pop();
        }
        ShowTopMenu();
    }

    void ShowTopMenu()
    {
        if (shownMenu != null)
        {
            Destroy(shownMenu.gameObject);
        }
        foreach (BaseMenu menu in menus)
        {
            if (menu.state == states.Peek())
            {
                shownMenu = Instantiate(menu, canvas);
            }
        }
    }
}

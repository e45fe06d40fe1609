using UnityEngine;

/// <summary>
/// Base of every screen that MenuManager shows; state is the GameState it is shown for.
/// </summary>
public class BaseMenu : MonoBehaviour {

    public GameManager.GameState state;
}

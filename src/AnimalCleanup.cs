using UnityEngine;
using UnityEngine.UI;

public class AnimalCleanup : MonoBehaviour {

    //One animal of a level. The shower fades its dirt layer; the dryer swaps its sprite to fluffy and
    //the brush to normal.

    public Image dirt;
    public Sprite fluffy;
    public Sprite normal;
}

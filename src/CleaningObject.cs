/*
 * Makes a UI cleaning tool follow the pointer while dragged, and makes it drive one step of a
 * cleaning sequence while its trigger overlaps named colliders. The string myName picks the
 * behaviour: "soap", "shower" and "dryer" change image alphas on the touched spot and advance the
 * shared progress bar on the CleaningScene singleton, while "brush" only advances the bar. When
 * the bar reaches 1, the tool stops its looping sound and plays a one-shot. It then turns off its
 * own step button and enables the next one in scrollBarBtns (indices 0 to 4), resets the bar,
 * plays a reverse transition and destroys itself half a second later. The progress bar is one
 * object shared by every tool, so its fill carries from one overlap to the next until some tool
 * completes and resets it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CleaningObject : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Set to the RectTransform position when a drag begins.
    /// </summary>
    Vector3 startPosition;
    /// <summary>
    /// Canvas-local point written on every drag step by the screen-to-rectangle conversion, then
    /// turned back into a world position.
    /// </summary>
    Vector2 pos;
    /// <summary>
    /// Filled in Start, so a drag that arrives before Start has run would find it null.
    /// </summary>
    Canvas myCanvas;
    /// <summary>
    /// Must match "soap", "shower", "dryer" or "brush" exactly (case-sensitive). Any other value
    /// still drags but never reacts to triggers or plays sounds.
    /// </summary>
    public string myName;

    void Start()
    {
        // Needs an active object tagged "Canvas" that carries a Canvas component. If there is
        // none, this line fails and the tool cannot be dragged.
        myCanvas = GameObject.FindGameObjectWithTag("Canvas").GetComponent<Canvas>();
    }

    void Update()
    {

    }

    /// <summary>
    /// Only the brush starts a sound here. The other tools' sounds are stopped on completion in
    /// OnTriggerStay2D but are not started anywhere in this file.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (myName == "brush")
        {
            SoundManager.Instance.brush.Play();
        }
        startPosition = GetComponent<RectTransform>().position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Reads Input.mousePosition rather than eventData.position. The canvas's worldCamera is
        // passed so the conversion also works for camera-space canvases; for an overlay canvas it
        // is null, which the utility treats as screen space.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out pos);
        // Converts the local point back to world space, so the tool's pivot sits directly under
        // the pointer rather than keeping its offset from where it was grabbed.
        transform.position = myCanvas.transform.TransformPoint(pos);
    }

    /// <summary>
    /// Ending a drag leaves the tool where it was dropped; only the brush sound is stopped.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        if (myName == "brush")
        {
            SoundManager.Instance.brush.Stop();
        }
    }


    /// <summary>
    /// Runs once per physics step for as long as the overlap lasts, so every increment below is per
    /// step. At 0.02 per step the bar fills after about 50 steps, and the brush's 0.01 needs about
    /// 100.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        // The three blocks for ObjectCollider, ObjectCollider2 and ObjectCollider3 are identical
        // copies, so any change to a tool's behaviour must be made in all three.
        if (other.name == "ObjectCollider")
        {
            if (myName == "soap")
            {
                // Progress only advances while this spot's alpha is below 1. Starting from alpha
                // 0, a spot passes 1 after 17 steps (16 × 0.06 = 0.96), so it yields at most 17 ×
                // 0.02 = 0.34 of the bar. Three such spots give 1.02, enough to finish.
                if (other.GetComponent<Image>().color.a < 1)
                {
                    Color temp = other.GetComponent<Image>().color;
                    temp.a += 0.06f;
                    other.GetComponent<Image>().color = temp;

                    // Image.fillAmount is clamped to the range 0 to 1, so the bar cannot pass full
                    // and the >= 1 test fires on the step that reaches it.
                    CleaningScene.Instance.progressBar.fillAmount += 0.02f;
                    if (CleaningScene.Instance.progressBar.fillAmount >= 1f)
                    {
                        SoundManager.Instance.bubbles.Stop();

                        SoundManager.Instance.Play_OneShot(SoundManager.Instance.sparkles);
                        // Moves the step sequence forward: the soap button is disabled and the
                        // shower button enabled.
                        CleaningScene.Instance.scrollBarBtns[0].interactable = false;
                        CleaningScene.Instance.scrollBarBtns[1].interactable = true;
                        // The bar is reset here so the next tool starts from empty.
                        CleaningScene.Instance.progressBar.fillAmount = 0;
                        gameObject.GetComponent<TransitionMove>().playReverse();
                        // The Invoke is by method name, so renaming DestroyGO breaks this call
                        // without any compiler error. The 0.5 second delay leaves time for the
                        // reverse transition to play.
                        Invoke("DestroyGO", 0.5f);
                    }
                }
            }
            // Shower makes the spot's first child more opaque while fading the spot itself and the
            // animal's dirt overlay by the same 0.06. Progress is gated on the child's alpha, not
            // on the dirt's.
            if (myName == "shower")
            {
                if (other.transform.GetChild(0).GetComponent<Image>().color.a < 1)
                {
                    Color temp = other.transform.GetChild(0).GetComponent<Image>().color;
                    temp.a += 0.06f;
                    other.transform.GetChild(0).GetComponent<Image>().color = temp;

                    temp = other.GetComponent<Image>().color;
                    temp.a -= 0.06f;
                    other.GetComponent<Image>().color = temp;

                    // Goes through the first child of animalPlaceHolder, so the animal must be
                    // child 0 and carry AnimalCleanup. Every shower step on any spot fades this
                    // one shared dirt image.
                    temp = CleaningScene.Instance.animalPlaceHolder.transform.GetChild(0).GetComponent<AnimalCleanup>().dirt.color;
                    temp.a -= 0.06f;
                    CleaningScene.Instance.animalPlaceHolder.transform.GetChild(0).GetComponent<AnimalCleanup>().dirt.color = temp;

                    CleaningScene.Instance.progressBar.fillAmount += 0.02f;
                    if (CleaningScene.Instance.progressBar.fillAmount >= 1f)
                    {
                        SoundManager.Instance.shower.Stop();

                        SoundManager.Instance.Play_OneShot(SoundManager.Instance.sparkles);
                        // Shower completion hands over from button 1 to button 2.
                        CleaningScene.Instance.scrollBarBtns[1].interactable = false;
                        CleaningScene.Instance.scrollBarBtns[2].interactable = true;
                        CleaningScene.Instance.progressBar.fillAmount = 0;
                        gameObject.GetComponent<TransitionMove>().playReverse();
                        Invoke("DestroyGO", 0.5f);
                    }
                }
            }
            // Dryer does the reverse of shower: it fades the spot's first child out and only
            // advances while that alpha is above 0.
            if (myName == "dryer")
            {
                if (other.transform.GetChild(0).GetComponent<Image>().color.a > 0)
                {
                    Color temp = other.transform.GetChild(0).GetComponent<Image>().color;
                    temp.a -= 0.06f;
                    other.transform.GetChild(0).GetComponent<Image>().color = temp;

                    CleaningScene.Instance.progressBar.fillAmount += 0.02f;
                    if (CleaningScene.Instance.progressBar.fillAmount >= 1f)
                    {
                        SoundManager.Instance.blower.Stop();

                        SoundManager.Instance.Play_OneShot(SoundManager.Instance.sparkles);
                        // Dryer completion hands over from button 2 to button 3.
                        CleaningScene.Instance.scrollBarBtns[2].interactable = false;
                        CleaningScene.Instance.scrollBarBtns[3].interactable = true;
                        // Swaps the animal to its fluffy sprite. SetNativeSize then resizes the
                        // RectTransform to the new sprite's pixel size, so the new art is not
                        // stretched to the old bounds.
                        CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<Image>().sprite = CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<AnimalCleanup>().fluffy;
                        CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<Image>().SetNativeSize();
                        CleaningScene.Instance.progressBar.fillAmount = 0;
                        gameObject.GetComponent<TransitionMove>().playReverse();
                        Invoke("DestroyGO", 0.5f);
                    }
                }
            }
        }
        // Same handling as the ObjectCollider block, for the second spot.
        if (other.name == "ObjectCollider2")
        {
            if (myName == "soap")
            {
                if (other.GetComponent<Image>().color.a < 1)
                {
                    Color temp = other.GetComponent<Image>().color;
                    temp.a += 0.06f;
                    other.GetComponent<Image>().color = temp;

                    CleaningScene.Instance.progressBar.fillAmount += 0.02f;
                    if (CleaningScene.Instance.progressBar.fillAmount >= 1f)
                    {
                        SoundManager.Instance.bubbles.Stop();

                        SoundManager.Instance.Play_OneShot(SoundManager.Instance.sparkles);
                        CleaningScene.Instance.scrollBarBtns[0].interactable = false;
                        CleaningScene.Instance.scrollBarBtns[1].interactable = true;
                        CleaningScene.Instance.progressBar.fillAmount = 0;
                        gameObject.GetComponent<TransitionMove>().playReverse();
                        Invoke("DestroyGO", 0.5f);
                    }
                }
            }
            if (myName == "shower")
            {
                if (other.transform.GetChild(0).GetComponent<Image>().color.a < 1)
                {
                    Color temp = other.transform.GetChild(0).GetComponent<Image>().color;
                    temp.a += 0.06f;
                    other.transform.GetChild(0).GetComponent<Image>().color = temp;

                    temp = other.GetComponent<Image>().color;
                    temp.a -= 0.06f;
                    other.GetComponent<Image>().color = temp;

                    temp = CleaningScene.Instance.animalPlaceHolder.transform.GetChild(0).GetComponent<AnimalCleanup>().dirt.color;
                    temp.a -= 0.06f;
                    CleaningScene.Instance.animalPlaceHolder.transform.GetChild(0).GetComponent<AnimalCleanup>().dirt.color = temp;

                    CleaningScene.Instance.progressBar.fillAmount += 0.02f;
                    if (CleaningScene.Instance.progressBar.fillAmount >= 1f)
                    {
                        SoundManager.Instance.shower.Stop();

                        SoundManager.Instance.Play_OneShot(SoundManager.Instance.sparkles);
                        CleaningScene.Instance.scrollBarBtns[1].interactable = false;
                        CleaningScene.Instance.scrollBarBtns[2].interactable = true;
                        CleaningScene.Instance.progressBar.fillAmount = 0;
                        gameObject.GetComponent<TransitionMove>().playReverse();
                        Invoke("DestroyGO", 0.5f);
                    }
                }
            }
            if (myName == "dryer")
            {
                if (other.transform.GetChild(0).GetComponent<Image>().color.a > 0)
                {
                    Color temp = other.transform.GetChild(0).GetComponent<Image>().color;
                    temp.a -= 0.06f;
                    other.transform.GetChild(0).GetComponent<Image>().color = temp;

                    CleaningScene.Instance.progressBar.fillAmount += 0.02f;
                    if (CleaningScene.Instance.progressBar.fillAmount >= 1f)
                    {
                        SoundManager.Instance.blower.Stop();

                        SoundManager.Instance.Play_OneShot(SoundManager.Instance.sparkles);
                        CleaningScene.Instance.scrollBarBtns[2].interactable = false;
                        CleaningScene.Instance.scrollBarBtns[3].interactable = true;
                        CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<Image>().sprite = CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<AnimalCleanup>().fluffy;
                        CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<Image>().SetNativeSize();
                        CleaningScene.Instance.progressBar.fillAmount = 0;
                        gameObject.GetComponent<TransitionMove>().playReverse();
                        Invoke("DestroyGO", 0.5f);
                    }
                }
            }
        }
        // Same handling again, for the third spot.
        if (other.name == "ObjectCollider3")
        {
            if (myName == "soap")
            {
                if (other.GetComponent<Image>().color.a < 1)
                {
                    Color temp = other.GetComponent<Image>().color;
                    temp.a += 0.06f;
                    other.GetComponent<Image>().color = temp;

                    CleaningScene.Instance.progressBar.fillAmount += 0.02f;
                    if (CleaningScene.Instance.progressBar.fillAmount >= 1f)
                    {
                        SoundManager.Instance.bubbles.Stop();

                        SoundManager.Instance.Play_OneShot(SoundManager.Instance.sparkles);
                        CleaningScene.Instance.scrollBarBtns[0].interactable = false;
                        CleaningScene.Instance.scrollBarBtns[1].interactable = true;
                        CleaningScene.Instance.progressBar.fillAmount = 0;
                        gameObject.GetComponent<TransitionMove>().playReverse();
                        Invoke("DestroyGO", 0.5f);
                    }
                }
            }
            if (myName == "shower")
            {
                if (other.transform.GetChild(0).GetComponent<Image>().color.a < 1)
                {
                    Color temp = other.transform.GetChild(0).GetComponent<Image>().color;
                    temp.a += 0.06f;
                    other.transform.GetChild(0).GetComponent<Image>().color = temp;

                    temp = other.GetComponent<Image>().color;
                    temp.a -= 0.06f;
                    other.GetComponent<Image>().color = temp;

                    temp = CleaningScene.Instance.animalPlaceHolder.transform.GetChild(0).GetComponent<AnimalCleanup>().dirt.color;
                    temp.a -= 0.06f;
                    CleaningScene.Instance.animalPlaceHolder.transform.GetChild(0).GetComponent<AnimalCleanup>().dirt.color = temp;

                    CleaningScene.Instance.progressBar.fillAmount += 0.02f;
                    if (CleaningScene.Instance.progressBar.fillAmount >= 1f)
                    {
                        SoundManager.Instance.shower.Stop();

                        SoundManager.Instance.Play_OneShot(SoundManager.Instance.sparkles);
                        CleaningScene.Instance.scrollBarBtns[1].interactable = false;
                        CleaningScene.Instance.scrollBarBtns[2].interactable = true;
                        CleaningScene.Instance.progressBar.fillAmount = 0;
                        gameObject.GetComponent<TransitionMove>().playReverse();
                        Invoke("DestroyGO", 0.5f);
                    }
                }
            }
            if (myName == "dryer")
            {
                if (other.transform.GetChild(0).GetComponent<Image>().color.a > 0)
                {
                    Color temp = other.transform.GetChild(0).GetComponent<Image>().color;
                    temp.a -= 0.06f;
                    other.transform.GetChild(0).GetComponent<Image>().color = temp;

                    CleaningScene.Instance.progressBar.fillAmount += 0.02f;
                    if (CleaningScene.Instance.progressBar.fillAmount >= 1f)
                    {
                        SoundManager.Instance.blower.Stop();

                        SoundManager.Instance.Play_OneShot(SoundManager.Instance.sparkles);
                        CleaningScene.Instance.scrollBarBtns[2].interactable = false;
                        CleaningScene.Instance.scrollBarBtns[3].interactable = true;
                        CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<Image>().sprite = CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<AnimalCleanup>().fluffy;
                        CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<Image>().SetNativeSize();
                        CleaningScene.Instance.progressBar.fillAmount = 0;
                        gameObject.GetComponent<TransitionMove>().playReverse();
                        Invoke("DestroyGO", 0.5f);
                    }
                }
            }
        }
        // Brush has no alpha gate, so progress keeps rising for as long as the brush stays on
        // BrushCollider, at half the rate of the other tools.
        if (other.name == "BrushCollider" && myName == "brush")
        {
            CleaningScene.Instance.progressBar.fillAmount += 0.01f;
            if (CleaningScene.Instance.progressBar.fillAmount >= 1f)
            {
                SoundManager.Instance.brush.Stop();

                SoundManager.Instance.Play_OneShot(SoundManager.Instance.sparkles);
                // The particle object is only switched on here. DestroyGO switches it off half a
                // second later.
                CleaningScene.Instance.particle.SetActive(true);
                CleaningScene.Instance.scrollBarBtns[3].interactable = false;
                // Enables button 4; no tool in this file handles a fifth step.
                CleaningScene.Instance.scrollBarBtns[4].interactable = true;
                // Restores the animal's normal sprite, replacing the fluffy one set when drying
                // finished.
                CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<Image>().sprite = CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<AnimalCleanup>().normal;
                CleaningScene.Instance.animalPlaceHolder.GetChild(0).GetComponent<Image>().SetNativeSize();
                // Hides the bar's parent, since no tool follows the brush. The bar is reset too, or
                // completion would repeat every step while the brush stays on its spot.
                CleaningScene.Instance.progressBar.transform.parent.gameObject.SetActive(false);
                CleaningScene.Instance.progressBar.fillAmount = 0;
                gameObject.GetComponent<TransitionMove>().playReverse();
                Invoke("DestroyGO", 0.5f);
            }

        }
    }

    /// <summary>
    /// Leaving a collider changes nothing: the bar's fill and the alphas stay where they were.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
    }

    /// <summary>
    /// Public so it can be reached by name through Invoke. It turns the particle object off for
    /// every tool, not only the brush, before destroying this tool.
    /// </summary>
    public void DestroyGO()
    {
        CleaningScene.Instance.particle.SetActive(false);
        Destroy(gameObject);
    }
}

using UnityEngine;

public class TransitionMove : MonoBehaviour {

    //This script slides its object between two local positions: forward to endPosition, reverse back
    //to startPosition, from wherever it stands.

    public Vector3 startPosition;
    public Vector3 endPosition;
    public float speed = 2000f;
    Vector3 target;
    bool moving;

    void Update()
    {
        if (moving)
        {
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, target, speed * Time.deltaTime);
            moving = transform.localPosition.x != target.x || transform.localPosition.y != target.y;
        }
    }

    public void playForward()
    {
        target = endPosition;
        moving = true;
    }

    public void playReverse()
    {
        target = startPosition;
        moving = true;
    }
}

/*
 * Moves a spawned claw toward the current touch and draws a line back to potB. Start adds the Claw
 * upgrade level divided by 30 to the speed factor x. Each Update destroys the claw past x 6 or
 * once potB is gone; otherwise it sets the line's two ends and steps the claw toward the touch.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;

public class Claw : MonoBehaviour
        {

    GameObject GmObject;
    GameManager Gm;
    LineRenderer lineRenderer;
    GameObject Pot ;
    public float x=1;
    private Vector2 TouchPoint = new Vector2(0, 0);
    // Use this for initialization
    void Start () {
        if ((GmObject = GameObject.Find("GM")) != null)
        {
            Gm = GmObject.GetComponent<GameManager>();
            // Integer division: levels 0 to 29 add nothing, and levels 30 to 59 add 1, doubling
            // the base speed.
            x += Gm.Claw / 30;
        }
        

        // The LineRenderer must allow at least two positions, because Update sets indexes 0 and 1.
        lineRenderer = GetComponent<LineRenderer>();

        //To detect touchs on this object
        if (Input.touchCount == 1)
        {
            Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            TouchPoint = new Vector2(touchPos.x, touchPos.y);
            if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(TouchPoint))
            {
                
            }
        }
	}
	
	// Update is called once per frame
	void Update () {


        Vector3 ClawPosition = this.gameObject.transform.position;
        if (ClawPosition.x > 6)
        {
            Destroy(this.gameObject);
        }

        // potB is looked up by name every frame, so the claw vanishes as soon as that object is
        // destroyed.
        if ((Pot = GameObject.Find("potB")) != null)
        {
            lineRenderer.SetPosition(0, this.gameObject.transform.position);
            lineRenderer.SetPosition(1, Pot.transform.position);
        }
        else
        {
            Destroy(this.gameObject);
        }
        // Destroy takes effect at the end of the frame, so Fire still runs in a frame that
        // scheduled the claw's removal.
        Fire();
	}

    private void Fire()
    {
        if (Input.touchCount == 1)
        {
            Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            TouchPoint = new Vector2(touchPos.x, touchPos.y);
            if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(TouchPoint))
            {
            }
            // Each frame moves at most 2.8 * x * deltaTime units; with x 1 at 60 frames per second
            // that is about 0.047 units, and only a single touch moves the claw.
            this.transform.position = Vector2.MoveTowards(this.gameObject.transform.position, TouchPoint, 2.8f * x *Time.deltaTime); //just move.
        }



    }

}

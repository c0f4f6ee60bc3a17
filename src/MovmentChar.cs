/*
 * Bobs the character up and down and launches claws. Update pushes it with force y every fifth
 * frame and flips the direction after 250 frames. It destroys the character once the GameManager's
 * TimeLeft reaches zero. On a single touch it spawns a claw one unit right of ClawT unless one
 * already exists.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.Impl;

public class MovmentChar : MonoBehaviour
        {
    public float y = 80;
    int z;
    GameObject GmObject;
    GameManager Gm;
    public GameObject Claws;
    public Transform ClawT;

    void Start () {
	
	}
	
	// Update is called once per frame

	void Update () {


        // z counts frames; at z 251 the sign of y flips and the count restarts, so the next push
        // at z 0 already goes the other way.
        if (z > 250)
        {
            y *= -1;
            z = 0;
        }

         
        // Pushes happen at z 0, 5, 10 and onward, so timing depends on frame rate, not on seconds.
        if (z % 5 == 0)
        {
            Vector2 jump = new Vector2(0, y);
            GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            GetComponent<Rigidbody2D>().AddForce(jump);               
        }
        z++;
        
        Timeout();
        Fire();
        
    }

    private void Timeout()
    {
        if ((GmObject = GameObject.Find("GM")) != null)
        {
            Gm = GmObject.GetComponent<GameManager>();
            if (Gm.TimeLeft <= 0)
            {
                Destroy(this.gameObject);
            }
        }
    }

    private void Fire()
    {
        if (Input.touchCount == 1)
        {
            Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            Vector2 TouchPoint = new Vector2(touchPos.x, touchPos.y);
            if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(TouchPoint))
            {
                
            }
            LaunchClaw();
        }
    }

    private void LaunchClaw()
    {

            // The lookup by clone name keeps at most one claw in the scene at a time.
            if (GameObject.Find("Claw(Clone)") == null)
            {
                var Pos = new Vector3(ClawT.position.x+1, ClawT.position.y, ClawT.position.z);
                var Rot = Quaternion.identity;
                Instantiate(Claws, Pos, Rot);
                
            }
        
    }
}

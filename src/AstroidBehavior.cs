/*
 * Moves a rock leftward and scores it when hit. Start finds the GameManager on the object named
 * GM, strengthens the leftward push by the time elapsed in the round, and raises a positive Price
 * by the Points level. Update removes the rock once it passes x -7. A hit from the spawned claw
 * adds Price to the round score, and a hit on potB destroys both objects.
 */
using UnityEngine;

public class AstroidBehavior : MonoBehaviour
        {
    public float y;
    public float x=-80;
    public int Price;
    GameObject GmObject;
    GameManager Gm;
    // Use this for initialization
    void Start () {
        
        if ((GmObject = GameObject.Find("GM")) != null)
        {
            Gm = GmObject.GetComponent<GameManager>();
            // TimeLeft starts at 60 plus ETime, so this subtracts the seconds elapsed; with ETime
            // 2 and TimeLeft 50, x goes from -80 to -92.
            x -= Gm.ETime + 60 - Gm.TimeLeft;
            // Only positive prices get the Points bonus; a zero or negative price stays as set in
            // the prefab.
            if (Price > 0)
            {
                Price += Gm.Points;
            }
        }
        Vector2 LaunchVelocity = new Vector2(x, y);
        // Clearing the velocity first makes the launch force alone set the motion.
        GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        GetComponent<Rigidbody2D>().AddForce(LaunchVelocity);
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 RockPosition = this.gameObject.transform.position;
        if (RockPosition.x < -7)
        {
            Destroy(this.gameObject);
        }
        
	}

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.name == "Claw(Clone)")
        {
            Destroy(other.gameObject); 
            if ((GmObject = GameObject.Find("GM")) != null)
            {
                Gm = GmObject.GetComponent<GameManager>();
                Gm.Score = Gm.Score + Price;
            }
            Destroy(this.gameObject);
        }

        if(other.gameObject.name == "potB")
        {
            Destroy(other.gameObject);
            Destroy(this.gameObject);
        }
    }
}

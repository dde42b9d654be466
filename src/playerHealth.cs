/*
 * Tracks a chase between this object and the Thief-tagged object: each frame it measures their
 * distance, reaching maxDistmplayer (200 from Start) pushes the defeat state, and a collision with
 * the thief pushes victory. OnGUI draws two bars from the screen centre, thief health on top and
 * accumulated player distance below, each as a front texture scaled over a back texture.
 */
using UnityEngine;

public class playerHealth : MonoBehaviour {
public Texture thiefbarFrontTexture;
    public Texture thiefbarBehindTexture;
   

public Texture playerfbarFrontTexture;
    public Texture playerfbarBehindTexture;
   

    public float thiefPercent;
    public float playerPercent;

    public float playerFrontwidth;
    public float playerBehindwidth;

    public float thiefFrontwidth;
    public float thiefBehindwidth;

    public float hieght;
    public float top;
    public float left;

    public float dist;
    public float thiefMaxHealth;
    public float thiefCrruntHealth;

    public float crruntDistplayer;
    public float maxDistmplayer;

    public GameObject thief;
    // Use this for initialization
    void Start ()
    {
        thief = GameObject.FindGameObjectWithTag("Thief");

        thiefMaxHealth = 100;
        thiefCrruntHealth = thiefMaxHealth;

       
dist = 0;
crruntDistplayer = 0;
maxDistmplayer = 200;
    }

    // Update is called once per frame
    void Update ()
    {
       
       dist = Vector3.Distance(thief.transform.position, transform.position);
        
      checkThiefHealth();

        // Defeat is pushed, and the editor paused, once.
        if(dist >= maxDistmplayer && Singleton<GameManager>.Instance.stateManager.currentState != Singleton<GameManager>.Instance.gameStates.defeat)
        {
            Debug.Break();
            Singleton<GameManager>.Instance.stateManager.PushState(Singleton<GameManager>.Instance.gameStates.defeat);
        }
	}

    public void checkThiefHealth()
    {
        if (thiefMaxHealth <= 0)
        {
        }
        else
        {
            // Whenever max health is positive, current health is reset to it each frame, so the
            // thief bar stays full.
            thiefCrruntHealth = thiefMaxHealth;
        }
    }

    public void checkPlayerHealth()
    {
        if(dist >= maxDistmplayer)
        {
            Singleton<GameManager>.Instance.stateManager.PushState(Singleton<GameManager>.Instance.gameStates.defeat);
        }
        else
        {
            // Each call adds the current distance, so the total grows by dist per call rather than
            // per second.
            crruntDistplayer += dist;
        }
    }

    public void OnGUI()
    {
        if (thiefCrruntHealth < 0)
            thiefCrruntHealth = 0;
        if (crruntDistplayer < 0)
            crruntDistplayer = 0;


        thiefPercent = thiefCrruntHealth / thiefMaxHealth;
        // Example: crruntDistplayer 100 with max 200 gives 0.5, so the front bar fills half its
        // back bar.
        playerPercent = crruntDistplayer / maxDistmplayer;

        left = Screen.width/2;
        top = 8;

        float spacer = 20;
        hieght = 12;

        // Integer division on Screen.width: at 1280 pixels the thief bar is 320 wide and the
        // player bar 256, both starting at x 640.
        thiefBehindwidth = Screen.width / 4;
        playerBehindwidth = Screen.width / 5;

        thiefFrontwidth = thiefPercent * thiefBehindwidth;
        playerFrontwidth = playerPercent * playerBehindwidth;

        GUI.DrawTexture(new Rect(left, top, thiefBehindwidth, hieght), thiefbarBehindTexture);
        GUI.DrawTexture(new Rect(left, top, thiefFrontwidth,hieght), thiefbarFrontTexture);

        // Placed at y 20, directly under the thief bar, which spans 8 to 20.
        GUI.DrawTexture(new Rect(left, spacer, playerBehindwidth, hieght), playerfbarBehindTexture);
        GUI.DrawTexture(new Rect(left, spacer, playerFrontwidth, hieght), playerfbarFrontTexture);
    }

    void OnCollisionEnter (Collision collision)
    {
        // Comparing the root's tag lets a hit on any child collider of the thief count.
        if(collision.gameObject.transform.root.gameObject.tag == "Thief")
        {
            Debug.Log("Player Collieded with" + collision.gameObject.transform.root.gameObject.tag);
            Singleton<GameManager>.Instance.stateManager.PushState(Singleton<GameManager>.Instance.gameStates.victory);
        }
    }
}

/*
 * Moves the player's 2D rigidbody sideways, jumps on Space, and lets the player carry a wood item
 * to build either of two bridges. An E press is recorded in Update, moved into usarE at the next
 * FixedUpdate, and read by OnTriggerStay2D. Triggers tagged Morte or Vitoria load the GameOver or
 * Victory scene.
 */
using UnityEngine;

public class Player : MonoBehaviour
{

    private Rigidbody2D Corpo;
    public float jumpForce = 10f;
    public float speed = 15f;
    /// <summary>
    /// Static, so all instances share it; FixedUpdate uses it as the horizontal speed.
    /// </summary>
    public static float vel = 5.5f;
    public static float move;
    public GameObject Madeira;
    public GameObject Caixote;
    public GameObject Ponte;
    public GameObject Ponte2;
    public float jumpTimeCounter;
    public float jumpTime;
    public bool isJumping;
    /// <summary>
    /// True while wood is carried; building a bridge clears it, so each bridge uses one wood.
    /// </summary>
    public bool EstaMadeira = false;
    private bool apertouE, usarE;

    void Start()
    {
        Corpo = GetComponent<Rigidbody2D>();
        // Both bridges stay hidden until wood is placed.
        Ponte.SetActive(false);
        Ponte2.SetActive(false);
    }
    void Update()
    {
        if (isJumping)
            jumpTimeCounter -= Time.deltaTime;
        if (jumpTimeCounter <= 0)
            isJumping = false;
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // isJumping blocks a new jump until jumpTimeCounter, set from jumpTime, reaches zero,
            // whether or not the player is grounded.
            if (!isJumping)
            {
                Corpo.velocity = Vector2.up * jumpForce;
                isJumping = true;
                jumpTimeCounter = jumpTime;
            }
        }
        if (Input.GetKeyDown(KeyCode.E))
            apertouE = true;
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Morte"))
        {
            Application.LoadLevel("GameOver");
        }
    }

    /// <summary>
    /// Runs every physics step of contact; an E pressed in Update is kept for the next step, so E
    /// works whenever pressed while overlapping, not only on entry.
    /// </summary>
    public void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Madeira"))
        {
            if (usarE)
            {
                EstaMadeira = true;
                Madeira.SetActive(true);
                // Removes the pickup; the Madeira object stands for the carried wood.
                Destroy(collision.gameObject);
            }
        }

        if (collision.gameObject.CompareTag("Vitoria"))
        {
            Application.LoadLevel("Victory");
        }

        if (collision.gameObject.CompareTag("Ponte"))
        {
            if (usarE)
            {
                if (EstaMadeira == true)
                {
                    Madeira.SetActive(false);
                    Ponte.SetActive(true);
                    print("aquii");
                    EstaMadeira = false;
                }
            }
        }

        if (collision.gameObject.CompareTag("Ponte2"))
        {
            if (usarE)
            {
                if (EstaMadeira == true)
                {
                    Madeira.SetActive(false);
                    Ponte2.SetActive(true);
                    print("aquii");
                    EstaMadeira = false;
                }
            }
        }
    }


    void FixedUpdate()
    {
        move = Input.GetAxis("Horizontal");
        // Holds the E press for this one physics step only, then clears the pending flag.
        usarE = apertouE;
        apertouE = false;

        // Input in -1..1 times vel 5.5 gives at most 5.5 units/s sideways; y is kept for gravity
        // and jumps.
        Corpo.velocity = new Vector2(move * vel, Corpo.velocity.y);

    }


}

/*
 * Moves the player sideways by adding force from the raw horizontal axis. Dust particles follow
 * the player's x, turn on only when moving while onGround, and face the direction of travel. The
 * player is held inside a band mirrored around x = 0. Collision enter and exit with objects tagged
 * Ground keep onGround up to date.
 */
using UnityEngine;

public class PlayerMovementScript : MonoBehaviour
{
    private float speedMultiplier = 900f;
    public Rigidbody2D playerRB;
    public GameObject boundaryIndicator;
    public GameObject movementParticles;
    public bool onGround;

    // Start is called before the first frame update
    void Start()
    {
        movementParticles.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        var movementDirection = new Vector3(Input.GetAxisRaw("Horizontal"), 0, 0);
        // The force is scaled by Time.deltaTime because it is applied per frame in Update, so the
        // push per second doesn't grow with the frame rate.
        playerRB.AddForce(movementDirection * speedMultiplier * Time.deltaTime);

        movementParticles.transform.position = new Vector3(transform.position.x, movementParticles.transform.position.y, 0);
        if(Input.GetAxisRaw("Horizontal") != 0)
        {
            if(onGround == true)
            {
                movementParticles.SetActive(true);
            }
            
            if(Input.GetAxisRaw("Horizontal") == 1)
            {
                movementParticles.transform.rotation = Quaternion.Euler(0, 0, 0);
            }

            if(Input.GetAxisRaw("Horizontal") == -1)
            {
                movementParticles.transform.rotation = Quaternion.Euler(0, 180, 0);
            }
        }
        else
        {
            movementParticles.SetActive(false);
        }


        var boundaryCoords = boundaryIndicator.transform.position;


        // The indicator's x is the right edge and its negation is the left edge. With the
        // indicator at x = 8, the player stays within -8 to 8. A player past an edge is put back
        // 0.01 inside it and stopped.
        if (transform.position.x > boundaryCoords.x)
        {
            transform.position = new Vector3(boundaryCoords.x - 0.01f, transform.position.y, 0);
            playerRB.velocity = Vector3.zero;
        }

        else if (transform.position.x < -boundaryCoords.x)
        {
            transform.position = new Vector3(-boundaryCoords.x + 0.01f, transform.position.y, 0);
            playerRB.velocity = Vector3.zero;
        }


    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.collider.tag == "Ground")
        {
            onGround = true;
        }
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.collider.tag == "Ground")
        {
            onGround = false;
        }
    }
}

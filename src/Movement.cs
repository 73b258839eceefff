using UnityEngine;
using UnityEngine.UI;

public class Movement : MonoBehaviour
{
    [SerializeField] private float speed;
    [SerializeField] private float jumpHeight;
    [SerializeField] private bool isGrounded;
    [SerializeField] private Text wallScoreText;
    [SerializeField] private float wallScore;
    private Rigidbody rb;
    
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        // Forward run uses the same speed as strafing, scaled by frame time.
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
        keybinds();

    }

    private void keybinds()
    {
        if (Input.GetKey(KeyCode.Space))
        {
            // Jump force applies only while isGrounded is true, which the jump or an
            // Air-tagged contact clears.
            if (isGrounded)
            {
                rb.AddForce(0, jumpHeight, 0 * Time.deltaTime);
                isGrounded = false;
            }
        }

        if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(Vector3.left * Time.deltaTime * speed);
        }

        if (Input.GetKey(KeyCode.D))
        {
            // Negated left, so D strafes right at the same rate as A strafes left.
            transform.Translate(Vector3.left * Time.deltaTime *-1* speed);
        }
    }

    /// <summary>
    /// Tags are checked in order Floor, Air, Hole; any other tag leaves state unchanged.
    /// </summary>
    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Floor")
        {
            isGrounded = true;
        }
        else
        {
            if (other.gameObject.tag == "Air")
            {
                isGrounded = false;
            }
            //new wall score
            else
            {
                if (other.gameObject.tag == "Hole")
                {
                    wallScore++;
                    // Shown as a whole number; wallScore only rises, one per Hole contact.
                    wallScoreText.text = wallScore.ToString("0");
                }
            }
        }
    }

    // Checks if a space is pressed and if the player is grouded and adds force upwards
}

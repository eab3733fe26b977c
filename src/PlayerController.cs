/*
 * Rolls a physics body from axis input and reacts to tagged triggers. Pickups are counted toward a
 * win, ricochet pads reflect velocity and death zones reset the body to the origin. Other zones
 * freeze the body and show a random message. Update polls keys for a scene reload and a teleport
 * combo, while FixedUpdate applies force.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class PlayerController : MonoBehaviour {
    public float speed;
    public Text countText;
    public Text winText;
    public Text mohaText;
    private Rigidbody rb;
    private int count;
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        count = 0;
        SetCountText();
        winText.text = string.Empty;
        mohaText.text = string.Empty;
    }
    void Update()
    {
        // Both checks use GetKey, so they act on every frame a key is held, not once per press.
        ReloadLevel();
        CheatCode();
    }

    void FixedUpdate()
    {
        float moveHorizontal = Input.GetAxis("Horizontal");
        float moveVertical = Input.GetAxis("Vertical");
        // Axis values lie in -1..1, so full right input with speed 10 adds force (10,0,0) each
        // physics step, and y stays zero.
        Vector3 movement = new Vector3(moveHorizontal, 0.0f, moveVertical);
        rb.AddForce(movement * speed);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Collectable"))
        {
            // Deactivating the pickup stops it from triggering again, so each one counts once.
            other.gameObject.SetActive(false);
            count = count + 1;
            SetCountText();
        }
        if (other.gameObject.CompareTag("Ricochet"))
        {
            // Reverses and scales velocity by the hit pad's bounciness; 0.8 turns (5,0,0) into
            // (-4,0,0).
            rb.velocity = -other.GetComponent<Ricochet>().bounciness * rb.velocity;
        }
        // Clears linear and angular motion, moves the body to the world origin and empties the
        // message.
        if (other.gameObject.CompareTag("Death"))
        {
            rb.velocity = Vector3.zero * Time.deltaTime;
            rb.angularVelocity = Vector3.zero * Time.deltaTime;
            rb.position = Vector3.zero;
            mohaText.text = string.Empty;
        }
        // Both tags freeze the body and show a message; only spc also moves it to the point the
        // I+O+P combo uses.
        if(other.gameObject.CompareTag("Glasses") || other.gameObject.CompareTag("spc"))
        {
            rb.velocity = Vector3.zero * Time.deltaTime;
            rb.angularVelocity = Vector3.zero * Time.deltaTime;
            SetmohaText();
            if(other.gameObject.CompareTag("spc"))
            {
                rb.position = new Vector3(36.2f, 0f, 11.1f);
            }
        }
    }
    void SetmohaText()
    {
        // Each tenth of the range picks one of ten fixed lines; a roll of 0.35 takes the fourth
        // branch.
        float ran = Random.Range(0f,1f);
        if(ran>=0f && ran<0.1f)
        {
            mohaText.text="-1s";
        }
         else if(ran>=0.1f && ran<0.2f)
        {
            mohaText.text="你再帮他说一遍，你等于…你也等于…你也有责任吧？";
        }
         else if(ran>=0.2f && ran<0.3f)
        {
            mohaText.text="无可奉告";
        }
         else if(ran>=0.3f && ran<0.4f)
        {
            mohaText.text="识得唔识得啊？";
        }
         else if(ran>=0.4f && ran<0.5f)
        {
            mohaText.text="too simple, sometimes naive!";
        }
         else if(ran>=0.5f && ran<0.6f)
        {
            mohaText.text="将来如果你们报道上有偏差，你们要负责.";
        }
         else if(ran>=0.6f && ran<0.7f)
        {
            mohaText.text="请州长夫人演唱！";
        }
         else if(ran>=0.7f && ran<0.8f)
        {
            mohaText.text="你们给我搞的这本东西啊，Excited！";
        }
         else if(ran>=0.8f && ran<0.9f)
        {
            mohaText.text="时间在流逝";
        }
         else if(ran>=0.9f && ran<1.0f)
        {
            mohaText.text="I'm angry!";
        }
    }
    void SetCountText()
    {
        countText.text = "Pebble Works " + count.ToString();
        // Win text appears only when the count is exactly 10, and nothing here clears it.
        if (count == 10)
        {
            winText.text = "You Win!";

        }
    }
    void ReloadLevel()
    {
        if(Input.GetKey(KeyCode.R))
        {
            // Reloading by build index restarts the scene's objects, so Start resets count to
            // zero.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }

    void CheatCode()
    {
        if(Input.GetKey(KeyCode.I)  && Input.GetKey(KeyCode.O) && Input.GetKey(KeyCode.P))
        {
            rb.position = new Vector3(36.2f, 0f, 11.1f);
        }

    }
}

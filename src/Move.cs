using UnityEngine;
using UnityEngine.SceneManagement;

public class Move : MonoBehaviour
{
    private float speed = 15.0f;
    // Update is called once per frame
    void Update()
    {
        // Moves along local forward at 15 units per second; at 60 fps that is 0.25 per frame.
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
    }
    //kills player door truck etc
}
/// <summary>
/// Reloads the scene at build index 0 whenever a Player-tagged object hits this one.
/// </summary>
public class CollisionHit : MonoBehaviour
{
    private void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            SceneManager.LoadScene(0);
        }
    }
}

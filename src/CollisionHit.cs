/*
 * Reloads scene 0 when an object tagged Player touches this one, which rebuilds the whole level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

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

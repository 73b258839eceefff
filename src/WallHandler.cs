/*
 * On collision with a Player-tagged object, this destroys its own object at once and destroys
 * Hole_Type after destroyTimer seconds.
 */
using UnityEngine;

public class WallHandler : MonoBehaviour
{
    [SerializeField] GameObject Hole_Type;
    [SerializeField] private float destroyTimer;



    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Player")
        {
            Destroy(gameObject);
            Destroy(Hole_Type, destroyTimer);
        }
    }
}

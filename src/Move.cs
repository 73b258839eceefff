using UnityEngine;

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

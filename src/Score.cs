using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    [SerializeField] private Transform dino;
    [SerializeField] private Text scoreText;

    // Update is called once per frame
    public void Update()
    {
        // World z rounded to a whole number, so 42.6 shows 43.
        scoreText.text = dino.position.z.ToString("0");
    }
}

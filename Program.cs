/*
 * Builds a level as the stub engine's scene 0 and plays it from text input, one batch per line.
 * Each line gives a frame count and then the names of keys held during those frames. After the
 * frames run, one status line is written. Level stores the player and score texts in static fields
 * for Run to read, and each reload of scene 0 replaces them.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host's part: lays out the level as scene 0 and runs frames from typed input.
public static class Program
{
    /// <summary>
    /// Set again on every reload of scene 0, so the status line always reads the objects of the
    /// current scene.
    /// </summary>
    private static Rigidbody player;
    private static Text scoreText, wallScoreText;

    public static void Main() => Run(Console.In, Console.Out);

    public static void Run(TextReader input, TextWriter output)
    {
        GameObject[] obstacles = { new GameObject("Truck"), new GameObject("Door") };
        foreach (GameObject obstacle in obstacles)
        {
            // Instantiate copies components, so every copy of a prototype keeps CollisionHit and
            // reloads the level when it touches the player.
            obstacle.AddComponent<Move>();
            obstacle.AddComponent<CollisionHit>();
        }
        SceneManager.scenes = new() { () => Level(obstacles) };
        // Empties the scene, so the obstacles stay out of it as prefabs.
        SceneManager.LoadScene(0);
        for (string line; (line = input.ReadLine()) != null;)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Keys are replaced on each line and stay held for all of its frames: for "12 D" then
            // "6 A", D is held for 12 frames and then only A for 6. An unknown key name makes
            // Enum.Parse throw.
            Input.keys = words.Skip(1).Select(Enum.Parse<KeyCode>).ToList();
            for (int frame = int.Parse(words[0]); frame > 0; frame--)
            {
                SceneManager.Frame();
            }
            output.WriteLine($"score {scoreText.text} walls {wallScoreText.text} x {player.transform.position.x:0.0} rising {player.velocity.y} objects {SceneManager.objects.Count}");
        }
    }

    private static GameObject Place(string tag, float x, float z)
    {
        GameObject placed = new GameObject(tag);
        placed.transform.position = new Vector3(x, 0, z);
        return placed;
    }

    private static void Level(GameObject[] obstacles)
    {
        GameObject body = Place("Player", 0, 0);
        player = body.AddComponent<Rigidbody>();
        wallScoreText = Place("WallScore", 0, 0).AddComponent<Text>();
        body.AddComponent<Movement>().Set("speed", 10f).Set("jumpHeight", 300f).Set("isGrounded", true).Set("wallScoreText", wallScoreText);
        GameObject score = Place("Score", 0, 0);
        scoreText = score.AddComponent<Text>();
        score.AddComponent<Score>().Set("dino", body.transform).Set("scoreText", scoreText);
        Place("Air", 0, 20);
        Place("Floor", 0, 25);
        GameObject hole = Place("Hole", 0, 40);
        Place("Wall", 2, 40).AddComponent<WallHandler>().Set("Hole_Type", hole).Set("destroyTimer", 0.5f);
        // Spawner sits at z -100, more than a unit from every other placed object, so it touches
        // none of them.
        Place("Spawner", 0, -100).AddComponent<Spawner>().Set("prefeb", obstacles).Set("ObsticalSpawnTime", 4f);
    }
}

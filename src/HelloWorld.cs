/*
 * Holds the round's score, lives and game-over flag on the camera object, which other scripts find
 * by name and poll each frame. Update turns zero or fewer lives into game over and saves a beaten
 * high score through save, while reset reloads the saved settings and starts a fresh round.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;

public class HelloWorld : MonoBehaviour
{
    public int score;
    public bool gameOver;
    bool timeStarted;
    private float startTime;
    private float delta;
    private float time; 
    private int lives = 3;
    public static bool inPos; 
    Vector3 pos = new Vector3(0.0f, 0.0f, -10.0f);
    bool notRan = true;
    public static int sceneIndex = 1;
    /// <summary>
    /// Sets the static inPos only when the camera is exactly at (0, 0, -10); BlockMovement reads it
    /// to decide where its blocks head.
    /// </summary>
    public void checkPos(){
       if(gameObject.transform.position == pos)
       {
           inPos = true;
       }else
       {
           inPos =false;
       }
           
    }

    public void Start()
    {
        save.LoadFile();
    }

    public void OnGUI()
    {

    }
    
    public void Update()
    {
        checkPos();
        if (lives <= 0) {
            gameOver = true;
        }

        if (gameOver) 
        {
          time = Time.time;
        if (!timeStarted) {
            startTime = Time.time;
            timeStarted = true;
        }

          delta = time - startTime;
        } else
        {
          startTime = 0;
          time = 0;
        }
          // Once saved, highScore equals score, so the file is written again only if the score
          // grows further.
          if (gameOver && score > save.highScore)
        {
            save.highScore = score;
            save.SaveFile();
        }
    }
    /// <summary>
    /// Subtracts x, so a negative x adds lives and a large x such as 100 forces game over on the
    /// next Update.
    /// </summary>
    public void LoseLives(int x)
    {
        Debug.Log("lost Lives " + lives);
        lives -= x;
    }
    public int getLives()
    {
        return lives;
    }
    public void addScore(int x)
    {
        score += x;
    }
    public int getScore()
    {
        return score;
    }
    public bool checkGameOver()
    {
        return gameOver;
    }
    public void reset()
    { 
        save.LoadFile();
        score = 0;
        Debug.Log("lives in save"+ save.lives);
        lives = save.lives;
        gameOver = false;
        startTime = 0;
        delta = 0;
    }
    
}

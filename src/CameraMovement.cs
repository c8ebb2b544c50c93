/*
 * Each frame copies HelloWorld.sceneIndex into the static currentIndex, then slides the camera
 * toward the position set for that screen. Vector3.MoveTowards moves the camera by at most speed
 * times frame time, so it travels at a constant rate and stops exactly on the target. An index
 * that matches none of the listed screens leaves the camera where it is.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    public float speed = 3f; // The speed of the object's movement.
    private Vector3 current; // Where the object's currently located

    //places to move the camera to based off the scenes
    public Vector3 mainMenu;
    public Vector3 settings;
    public Vector3 credits;
    public Vector3 shop;
    public Vector3 game;

    //the all important fields for the scenes
    private int mainMenuIndex = 1;
    private int settingsIndex = 3;
    private int creditsIndex = 4;
    private int shopIndex = 5;
    private int gameIndex = 6;

    //static fild to be read by the other scripts.
    public static int currentIndex;

    void Start()
    {
        currentIndex = HelloWorld.sceneIndex;
    }
    // Update is called once per frame
    void Update()
    {
        // The index is read again every frame, so a change made elsewhere redirects the camera
        // mid-slide.
        currentIndex = HelloWorld.sceneIndex;
        current = gameObject.transform.position;
        if (currentIndex == mainMenuIndex)
        {
            // Move Object A from its current position to the target position.
            transform.position = Vector3.MoveTowards(current, mainMenu, speed * Time.deltaTime);
        }
        if (currentIndex == settingsIndex)
        {
            // Move Object A from its current position to the target position.
            transform.position = Vector3.MoveTowards(current, settings, speed * Time.deltaTime);
        }
        if (currentIndex == creditsIndex)
        {
            // Move Object A from its current position to the target position.
            transform.position = Vector3.MoveTowards(current, credits, speed * Time.deltaTime);
        }
        if (currentIndex == shopIndex)
        {
            // Move Object A from its current position to the target position.
            transform.position = Vector3.MoveTowards(current, shop, speed * Time.deltaTime);
        }
        if (currentIndex == gameIndex)
        {
            // Move Object A from its current position to the target position.
            transform.position = Vector3.MoveTowards(current, game, speed * Time.deltaTime);
        }
    }


}

/*
 * Builds a small scene in code and drives the game scripts by sending them named messages in the
 * order the engine would. Build stores the path, camera and player scripts in static fields that
 * Main and the tests read, and each call makes fresh objects and replaces them. Main sends Awake
 * once before the camera Updates, and Start before the player's Update and OnGUI. It reads each
 * outcome from the state stack of the one shared GameManager.
 */
using System;
using UnityEngine;

// Plays the editor's part: builds the objects the scripts expect and sends them their messages.
public class Example
{
    public static PathChain path;
    public static RotateCam rotateCam;
    public static playerHealth health;

    public static void Build()
    {
        path = new GameObject("Path").AddComponent<PathChain>();
        for (int i = 1; i <= 3; i++)
        {
            Transform point = new GameObject("Point").transform;
            // Point i sits at (10i, 0, 5i), giving (10, 0, 5), (20, 0, 10) and (30, 0, 15).
            point.position = new Vector3(i * 10, 0, i * 5);
            point.SetParent(path.transform);
        }

        GameObject cameraObject = new GameObject("Camera");
        // This is about 10.44 from the origin, the distance the tests expect the swinging camera
        // to keep.
        cameraObject.transform.position = new Vector3(0, 3, -10);
        cameraObject.AddComponent<Camera>();
        rotateCam = cameraObject.AddComponent<RotateCam>();
        rotateCam.target = new GameObject("Bike").transform;
        rotateCam.targetold = new GameObject("Old").transform;
        rotateCam.targetold.position = new Vector3(0, 0, 2);
        rotateCam.targetnew = new GameObject("New").transform;
        rotateCam.targetnew.position = new Vector3(0, 0, -2);
        rotateCam.speedMod = 5;

        GameObject thief = new GameObject("Thief");
        thief.tag = "Thief";
        new GameObject("ThiefBody").transform.SetParent(thief.transform);
        health = new GameObject("Player").AddComponent<playerHealth>();
        // With the thief at the origin, the player starts 50 units away.
        health.transform.position = new Vector3(0, 0, -50);
        health.thiefbarFrontTexture = health.thiefbarBehindTexture = new Texture();
        health.playerfbarFrontTexture = health.playerfbarBehindTexture = new Texture();
    }

    static void Main()
    {
        Build();
        path.gameObject.SendMessage("OnDrawGizmos");

        GameObject cameraObject = rotateCam.gameObject;
        // Time.deltaTime changes only when assigned, so every Update sees 0.1 seconds and 30
        // Updates make 3 seconds for each roteme value.
        Time.deltaTime = 0.1f;
        cameraObject.SendMessage("Awake");
        foreach (bool roteme in new[] { true, false })
        {
            rotateCam.roteme = roteme;
            for (int i = 0; i < 30; i++)
                cameraObject.SendMessage("Update");
            Console.WriteLine("roteme " + roteme + ": camera at " + cameraObject.transform.position
                + ", field of view " + rotateCam.thisCam.fieldOfView + ", bike at " + rotateCam.target.position);
        }

        GameObject player = health.gameObject;
        StateManager states = Singleton<GameManager>.Instance.stateManager;
        Screen.width = 1920;
        player.SendMessage("Start");
        player.SendMessage("Update");
        player.SendMessage("OnGUI");
        // The ?. is needed because no state may have been pushed yet, which leaves currentState
        // null.
        Console.WriteLine("Thief 50 away, state: " + (states.currentState?.name ?? "none"));
        // At z 200 the thief is 250 units from the player at z -50.
        GameObject.Find("Thief").transform.position = new Vector3(0, 0, 200);
        player.SendMessage("Update");
        Console.WriteLine("Thief 250 away, state: " + states.currentState.name);
        player.SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find("ThiefBody") });
        Console.WriteLine("Thief touched, state: " + states.currentState.name);
    }
}

/*
 * Checks the example scene through console output and the shared state stack. Send swaps the
 * console for a fresh StringWriter before each message, so its result holds only what that message
 * printed. Chase rebuilds the scene and resets the GameManager's StateManager before sending
 * Start, because the Singleton lives across tests and would otherwise keep a Defeat or Victory
 * pushed earlier.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Send(Component script, string message, object value = null)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        script.gameObject.SendMessage(message, value);
        return output.ToString();
    }

    static playerHealth Chase()
    {
        Example.Build();
        Singleton<GameManager>.Instance.stateManager = new StateManager();
        Send(Example.health, "Start");
        return Example.health;
    }

    static GameState Current() => Singleton<GameManager>.Instance.stateManager.currentState;

    [Fact]
    public void PathGizmoDrawsFromOriginThroughChildrenOrTheInspectorPath()
    {
        Example.Build();
        // The lines run from the origin through the three child points, all in white.
        string lines = "DrawLine (0.00, 0.00, 0.00) to (10.00, 0.00, 5.00) in RGBA(1, 1, 1, 1)\n"
            + "DrawLine (10.00, 0.00, 5.00) to (20.00, 0.00, 10.00) in RGBA(1, 1, 1, 1)\n"
            + "DrawLine (20.00, 0.00, 10.00) to (30.00, 0.00, 15.00) in RGBA(1, 1, 1, 1)\n";
        Assert.Equal(lines, Send(Example.path, "OnDrawGizmos"));

        // A new path with no child points, given the first path's path field, must draw the same
        // lines.
        PathChain inspectorPath = new GameObject("Path").AddComponent<PathChain>();
        inspectorPath.path = Example.path.path;
        Assert.Equal(lines, Send(inspectorPath, "OnDrawGizmos"));
    }

    [Fact]
    public void ShowroomCameraSwingsAroundTheBikeThenReturns()
    {
        Example.Build();
        RotateCam rotateCam = Example.rotateCam;
        Transform cameraTransform = rotateCam.transform;
        Vector3 start = cameraTransform.position;
        Send(rotateCam, "Awake");
        Quaternion startRotation = cameraTransform.rotation;
        Time.deltaTime = 0.1f;

        for (int i = 0; i < 10; i++)
            Send(rotateCam, "Update");
        // Ten Updates of 0.1 seconds must carry the camera past x -4 while it stays within 0.5 of
        // its starting distance of 10.44 from the origin.
        Assert.True(cameraTransform.position.x < -4);
        Assert.Equal(Vector3.Distance(start, Vector3.zero), Vector3.Distance(cameraTransform.position, Vector3.zero), 0.5);
        Assert.Equal(rotateCam.targetold.position, rotateCam.target.position);

        rotateCam.roteme = false;
        // Four Updates after roteme is cleared must bring the field of view to 32 or less, restore
        // the camera's exact start position and rotation, and leave the target at targetnew.
        for (int i = 0; i < 4; i++)
            Send(rotateCam, "Update");
        Assert.True(rotateCam.thisCam.fieldOfView <= 32);
        Assert.Equal(start, cameraTransform.position);
        Assert.Equal(startRotation, cameraTransform.rotation);
        Assert.Equal(rotateCam.targetnew.position, rotateCam.target.position);
    }

    [Fact]
    public void HudDrawsTheThiefBarAndThePlayerBarBelowIt()
    {
        playerHealth health = Chase();
        health.crruntDistplayer = 100;
        Screen.width = 1920;
        // At width 1920 every bar starts at x 960. The thief bars are 480 wide at y 8, and the
        // player bars sit 12 lower at y 20, 384 and 192 wide.
        Assert.Equal("DrawTexture (x:960, y:8, width:480, height:12)\nDrawTexture (x:960, y:8, width:480, height:12)\n"
            + "DrawTexture (x:960, y:20, width:384, height:12)\nDrawTexture (x:960, y:20, width:192, height:12)\n",
            Send(health, "OnGUI"));
    }

    [Fact]
    public void LosingTheThiefByTwoHundredUnitsIsDefeat()
    {
        playerHealth health = Chase();
        health.transform.position = new Vector3(0, 0, -199);
        Send(health, "Update");
        Assert.Null(Current());

        // A distance of 200 is the first that counts as defeat. At 199 no state was pushed, and an
        // Update after defeat prints nothing.
        health.transform.position = new Vector3(0, 0, -200);
        Send(health, "Update");
        Assert.Equal("Defeat", Current().name);
        Assert.Equal("", Send(health, "Update"));
    }

    [Fact]
    public void TouchingAnyPartOfTheThiefIsVictory()
    {
        playerHealth health = Chase();
        // The path object is not part of the thief, so no state is pushed.
        Send(health, "OnCollisionEnter", new Collision { gameObject = Example.path.gameObject });
        Assert.Null(Current());

        Send(health, "OnCollisionEnter", new Collision { gameObject = GameObject.Find("ThiefBody") });
        Assert.Equal("Victory", Current().name);
    }

    [Fact]
    public void CheckPlayerHealthAddsTheGapUntilItReachesTwoHundred()
    {
        playerHealth health = Chase();
        health.dist = 150;
        health.checkPlayerHealth();
        Assert.Equal(150, health.crruntDistplayer);
        Assert.Null(Current());

        health.dist = 200;
        health.checkPlayerHealth();
        Assert.Equal("Defeat", Current().name);
    }
}

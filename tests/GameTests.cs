using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Send(GameObject target, string message)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        target.SendMessage(message);
        return output.ToString();
    }

    static playerHealth Chase()
    {
        Singleton<GameManager>.Instance.stateManager = new StateManager();
        GameObject thief = new GameObject("Thief");
        thief.tag = "Thief";
        new GameObject("Body").transform.SetParent(thief.transform);
        playerHealth health = new GameObject("Player").AddComponent<playerHealth>();
        health.gameObject.SendMessage("Start");
        return health;
    }

    static GameState Current() => Singleton<GameManager>.Instance.stateManager.currentState;

    [Fact]
    public void PathGizmoDrawsFromOriginThroughChildrenOrTheInspectorPath()
    {
        GameObject pathObject = new GameObject("Path");
        PathChain chain = pathObject.AddComponent<PathChain>();
        chain.rayColor = new Color { r = 1 };
        Transform point = new GameObject("Point").transform;
        point.position = new Vector3(1, 2, 3);
        chain.path = new[] { point };
        string first = "DrawLine (0.00, 0.00, 0.00) to (1.00, 2.00, 3.00) in RGBA(1, 0, 0, 0)\n";
        Assert.Equal(first, Send(pathObject, "OnDrawGizmos"));

        point.SetParent(pathObject.transform);
        new GameObject("Next").transform.SetParent(point);
        Assert.Equal(first + "DrawLine (1.00, 2.00, 3.00) to (0.00, 0.00, 0.00) in RGBA(1, 0, 0, 0)\n", Send(pathObject, "OnDrawGizmos"));
    }

    [Fact]
    public void ShowroomCameraSwingsAroundTheBikeThenReturns()
    {
        Transform bike = new GameObject("Bike").transform;
        GameObject cameraObject = new GameObject("Camera");
        Camera camera = cameraObject.AddComponent<Camera>();
        RotateCam rotateCam = cameraObject.AddComponent<RotateCam>();
        rotateCam.target = bike;
        rotateCam.targetold = new GameObject("Old").transform;
        rotateCam.targetold.position = new Vector3(1, 0, 0);
        rotateCam.targetnew = new GameObject("New").transform;
        rotateCam.targetnew.position = new Vector3(0, 0, 5);
        Vector3 start = cameraObject.transform.position = new Vector3(0, 2, -10);
        cameraObject.SendMessage("Awake");
        Quaternion startRotation = cameraObject.transform.rotation;
        rotateCam.speedMod = 5;
        Time.deltaTime = 0.1f;

        for (int i = 0; i < 10; i++)
            cameraObject.SendMessage("Update");
        Assert.True(cameraObject.transform.position.x < -4);
        Assert.Equal(Vector3.Distance(start, Vector3.zero), Vector3.Distance(cameraObject.transform.position, Vector3.zero), 0.5);
        Assert.Equal(rotateCam.targetold.position, bike.position);

        rotateCam.roteme = false;
        for (int i = 0; i < 4; i++)
            cameraObject.SendMessage("Update");
        Assert.True(camera.fieldOfView <= 32);
        Assert.Equal(start, cameraObject.transform.position);
        Assert.Equal(startRotation, cameraObject.transform.rotation);
        Assert.Equal(rotateCam.targetnew.position, bike.position);
    }

    [Fact]
    public void HudDrawsTheThiefBarAndThePlayerBarBelowIt()
    {
        playerHealth health = Chase();
        health.crruntDistplayer = 100;
        Screen.width = 1920;
        Assert.Equal("DrawTexture (x:960, y:8, width:480, height:12)\nDrawTexture (x:960, y:8, width:480, height:12)\n"
            + "DrawTexture (x:960, y:20, width:384, height:12)\nDrawTexture (x:960, y:20, width:192, height:12)\n",
            Send(health.gameObject, "OnGUI"));
    }

    [Fact]
    public void LosingTheThiefByTwoHundredUnitsIsDefeat()
    {
        playerHealth health = Chase();
        health.transform.position = new Vector3(0, 0, 199);
        health.gameObject.SendMessage("Update");
        Assert.Null(Current());

        health.transform.position = new Vector3(0, 0, 200);
        health.gameObject.SendMessage("Update");
        Assert.Equal("Defeat", Current().name);
    }

    [Fact]
    public void TouchingAnyPartOfTheThiefIsVictory()
    {
        playerHealth health = Chase();
        health.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Wall") });
        Assert.Null(Current());

        health.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find("Body") });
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

/*
 * Checks the level scripts FuelRefil, PlaneRotate and waypoint by building their objects, running
 * frames and reading the pause state, positions, rotations and the follower's point index.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Scene
{
    static GameObject Point(float x, float z) => new GameObject("Point") { transform = { position = new Vector3(x, 0, z) } };

    [Fact]
    public void TheFuelStationPausesOnlyForThePlayerWhoseTankIsNotFull()
    {
        var bike = Add<Collider>("Motorbike");
        bike.gameObject.tag = "Player";
        var engineSound = bike.gameObject.AddComponent<AudioSource>();
        bike.gameObject.AddComponent<BikeControl>();
        var bikeCamera = Add<BikeCamera>("Camera");
        bikeCamera.gameObject.tag = "MainCamera";
        bikeCamera.BikeUI.fuel = bikeCamera.gameObject.AddComponent<Slider>();
        var station = Add<FuelRefil>("Station");
        station.showFulWindow = new GameObject("Refill window");
        station.showFullAlready = new GameObject("Tank full");
        Run(0.1f);
        // An untagged collider named Car leaves the time scale at 1.
        station.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("Car"));
        Assert.Equal(1, Time.timeScale);
        bikeCamera.BikeUI.fuel.value = 100;
        station.gameObject.SendMessage("OnTriggerEnter", bike);
        Assert.Equal((false, true, 1f), (station.showFulWindow.activeSelf, station.showFullAlready.activeSelf, Time.timeScale));
        bikeCamera.BikeUI.fuel.value = 40;
        station.gameObject.SendMessage("OnTriggerEnter", bike);
        // Below full, the refill window opens, the game pauses and the bike's audio source is
        // disabled.
        Assert.Equal((true, false, 0f), (station.showFulWindow.activeSelf, station.showFullAlready.activeSelf, Time.timeScale));
        Assert.False(engineSound.enabled);
    }

    [Fact]
    public void ThePlaneFliesItsRouteFacingItsTargetWhileTheBigFanTurns()
    {
        var plane = Add<PlaneRotate>("Plane");
        plane.bigfan = new GameObject("Big fan");
        plane.speed = 90;
        plane.waypoits = new[] { Point(0, 0), Point(100, 0), Point(100, 100) };
        Run(0.1f, 21);
        // 105 units in 21 frames: 100 along x to the second point, then 5 toward the third.
        Assert.Equal(new Vector3(100, 0, 5), plane.transform.position);
        // Facing the rest of the way, 95 units along z.
        Assert.Equal(Quaternion.LookRotation(new Vector3(0, 0, 95)), plane.transform.rotation);
        // The y part of a turn θ about Y is sin(θ/2); sin(94.5°) means 189°, 9° in each of the 21
        // frames.
        Assert.Equal(Math.Sin(94.5 * Math.PI / 180), plane.bigfan.transform.rotation.y, 3);
        Run(0.1f, 20);
        // After the third point the route wraps, so the plane faces the first point at the origin.
        Assert.Equal(Quaternion.LookRotation(new Vector3() - plane.transform.position), plane.transform.rotation);
    }

    [Fact]
    public void TheFollowerReachesEachPointInOrderAndWraps()
    {
        foreach (var x in new[] { 0f, 10f, 20f }) Point(x, 10).tag = "Waypoint";
        var follower = Add<waypoint>("Follower");
        (follower.speed, follower.mindistance) = (10, 1);
        foreach (int next in new[] { 1, 2, 0 })
        {
            var point = waypoint.waypoints[follower.number].transform.position;
            // Up to 100 frames for the follower to move on to the next index.
            for (int f = 0; f < 100 && follower.number != next; f++) Run(0.1f);
            Assert.Equal(next, follower.number);
            // When the index moves on, the follower is within mindistance 1 of the point it left.
            Assert.True(Vector3.Distance(follower.transform.position, point) <= 1);
        }
        // With random order the index still stays among the three points.
        follower.randomway = true;
        Run(0.1f, 100);
        Assert.InRange(follower.number, 0, 2);
        follower.go = false;
        var at = follower.transform.position;
        Run(0.1f, 5);
        Assert.Equal(at, follower.transform.position);
    }
}

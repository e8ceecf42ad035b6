// Plays the part of the host that Unity would be. It builds the menu's and the level's
// objects with the scripts from src/, runs frames, and delivers the player's clicks and the
// physics' trigger messages. What the player would see is printed.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Awake runs inside AddComponent, before the caller can set any field, while Start waits for the
// next Host.Frame, so every field set after Add is in place by Start.
T Add<T>(string name, string tag = "Untagged") where T : Component, new() => new GameObject(name) { tag = tag }.AddComponent<T>();
GameObject Point(string name, float x, float z, string tag = "Untagged") => new GameObject(name) { tag = tag, transform = { position = new Vector3(x, 0, z) } };
Sprite[] Blank(int count) => Enumerable.Range(0, count).Select(i => new Sprite()).ToArray();
// At time scale 0 these frames have a deltaTime of 0, so timers and movement stand still.
void Frames(int count) { for (int f = 0; f < count; f++) Host.Frame(0.1f); }

// The menu
var ads = Add<AdsScript>("Ads");
(ads._UnityID, ads._BannerID, ads._InterstitialID) = ("1234567", "test-banner", "test-interstitial");
var menu = Add<GUIManger>("GUI");
(menu.rate_URL, menu.more_URL) = ("https://example.com/rate", "https://example.com/more");
menu.HomeScreen = new GameObject("Home");
menu.MapSelectionScreen = new GameObject("Map selection");
menu.LoadingSAcreen = new GameObject("Loading screen");
menu.mainloading = Add<Image>("Loading image").gameObject;
menu.mainloading.transform.parent = menu.LoadingSAcreen.transform;
menu.LoadingSprites = Blank(13);
menu.MapSelectionScreen.SetActive(false);
menu.LoadingSAcreen.SetActive(false);
var panel = Add<Testing_UI>("Promotion");
panel.buttons_Images1 = Enumerable.Range(1, 3).Select(b => Add<Image>("Game " + b).gameObject.AddComponent<Button>()).ToArray();
(panel.igmes1, panel.igmes2, panel.igmes3) = (Blank(3), Blank(3), Blank(3));
panel.url_1 = new[] { "https://example.com/a1", "https://example.com/a2", "https://example.com/a3" };
panel.url_2 = new[] { "https://example.com/b1", "https://example.com/b2", "https://example.com/b3" };
panel.url_3 = new[] { "https://example.com/c1", "https://example.com/c2", "https://example.com/c3" };

// The first of these frames runs Start on the ads, menu and panel objects.
Frames(3);
menu.OnPlayClicked();
Frames(1);
// As MenuTests checks, Escape while the home screen is hidden goes back to it and shows an
// interstitial.
Host.heldKey = KeyCode.Escape;
Frames(1);
Host.heldKey = KeyCode.None;
menu.OnMoreClicked();
menu.OnRateClicked();
panel.Game_2();
// The next frame ends with the level load: every object not kept by DontDestroyOnLoad is
// destroyed, so the level below is built afresh.
menu.OnMap_1_Clicked();
Frames(1);

// The level
var bike = Add<Collider>("Motorbike", "Player");
bike.gameObject.AddComponent<AudioSource>();
bike.gameObject.AddComponent<BikeControl>();
var bikeCamera = Add<BikeCamera>("Camera", "MainCamera");
// Fuel 40 is below a full tank, so the station later opens the refill window and pauses; at 100 it
// would show only the tank-full window.
bikeCamera.BikeUI.fuel = bikeCamera.gameObject.AddComponent<Slider>();
bikeCamera.BikeUI.fuel.value = 40;
var station = Add<FuelRefil>("Fuel station");
station.showFulWindow = new GameObject("Refill window");
station.showFullAlready = new GameObject("Tank full");
var info = Add<ui>("Info box");
info.text = "Fuel station ahead";
var plane = Add<PlaneRotate>("Plane");
plane.bigfan = new GameObject("Big fan");
plane.bigfan.transform.parent = plane.transform;
plane.speed = 90;
plane.waypoits = new[] { Point("Route 1", 0, 0), Point("Route 2", 100, 0), Point("Route 3", 100, 100), Point("Route 4", 0, 100) };
Add<SmallFanRotate>("Small fan");
var spawner = Add<Rotator>("Spawner");
spawner.rotator = Point("Prop", 0, -50, "Prop");
spawner.rotator.AddComponent<Rigidbody>();
for (int p = 0; p < 3; p++) Point("Path " + p, 30 * p, 20, "Waypoint");
var follower = Add<waypoint>("Follower");
(follower.speed, follower.mindistance) = (20, 1);

// The spawner's first copy comes after 5 s of game time, so none exists during these 3 s.
Frames(30);
info.gameObject.SendMessage("OnTriggerEnter", bike);
Frames(2);
info.gameObject.SendMessage("OnTriggerExit", bike);
Frames(63);
// This trigger sets the time scale to 0, so the five frames after it move nothing.
station.gameObject.SendMessage("OnTriggerEnter", bike);
Console.WriteLine($"Refill window shown: {station.showFulWindow.activeSelf}, paused: {Time.timeScale == 0}");
Frames(5);
// Tagged objects come back in creation order, so Last is the newest copy; 9.5 s of game time give
// two copies, from about 5 s and 8 s.
Console.WriteLine($"Plane at {plane.transform.position}, follower at {follower.transform.position}, " +
    $"latest prop at {GameObject.FindGameObjectsWithTag("Prop").Last().transform.position}");

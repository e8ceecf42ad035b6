/*
 * Checks SmallFanRotate's spin, the Rotator spawner's timing and push, the Testing_UI panel's
 * shared pick and links, and the ui info box, from rotations, positions, velocities, assigned
 * sprites and printed lines.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PropsTests : Scene
{
    [Fact]
    public void TheSmallFanSpinsMinus500DegreesASecondAboutX()
    {
        var fan = Add<SmallFanRotate>("Fan");
        Run(0.1f);
        var rotation = fan.transform.rotation;
        // One 0.1 s frame at -500° a second turns -50° about X, whose quaternion has x = sin(-25°)
        // and w = cos(-25°).
        Assert.Equal(Math.Sin(-25 * Math.PI / 180), rotation.x, 4);
        Assert.Equal(Math.Cos(-25 * Math.PI / 180), rotation.w, 4);
        Assert.Equal(0, rotation.y + rotation.z);
    }

    [Fact]
    public void TheSpawnerSpawnsAfterFiveSecondsThenEveryThreeAndPushesTheLatest()
    {
        var prop = new GameObject("Prop");
        prop.AddComponent<Rigidbody>();
        var spawner = Add<Rotator>("Spawner");
        spawner.rotator = prop;
        spawner.transform.position = new Vector3(1, 2, 3);
        // Nine half-second frames make 4.5 s, before the first copy; the tenth brings 5 s.
        Run(0.5f, 9);
        Assert.Null(GameObject.Find("Prop(Clone)"));
        Run(0.5f);
        var first = GameObject.Find("Prop(Clone)");
        // The copy starts at the spawner's position, whose z is 3.
        Assert.Equal(3, first.transform.position.z);
        // Six more frames, 3 s, reach the second spawn at 8 s.
        Run(0.5f, 6);
        var pushed = first.GetComponent<Rigidbody>().velocity.z;
        Assert.True(pushed < 0 && first.transform.position.z < 3);
        Assert.NotEqual(Quaternion.identity, first.transform.rotation);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("Untagged").Length); // the prop, the spawner, two copies
        Run(0.5f);
        // Now a copy newer than the first exists, and the first's velocity stays as it was.
        Assert.Equal(pushed, first.GetComponent<Rigidbody>().velocity.z);
    }

    [Fact]
    public void ThePromotionPanelPicksOneIndexForImagesAndLinksAndRepicksEveryEightSeconds()
    {
        var panel = Add<Testing_UI>("Panel");
        panel.buttons_Images1 = new Button[3];
        for (int b = 0; b < 3; b++) panel.buttons_Images1[b] = Add<Image>("Button").gameObject.AddComponent<Button>();
        Sprite[] Sprites() => new[] { new Sprite(), new Sprite(), new Sprite() };
        (panel.igmes1, panel.igmes2, panel.igmes3) = (Sprites(), Sprites(), Sprites());
        panel.url_1 = new[] { "a0", "a1", "a2" };
        panel.url_2 = new[] { "b0", "b1", "b2" };
        panel.url_3 = new[] { "c0", "c1", "c2" };
        Run(0.5f);
        AssertOnePick(panel);
        // Clearing url1 shows whether a later pick has set it again.
        panel.url1 = null;
        // With the first half-second, these 15 frames reach 8 s, when the pick repeats.
        Run(0.5f, 15);
        Assert.NotNull(panel.url1);
        AssertOnePick(panel);
        panel.Game_1();
        panel.Game_2();
        panel.Game_3();
        Assert.Equal($"Open URL {panel.url1}\nOpen URL {panel.url2}\nOpen URL {panel.url3}\n", Shown());
    }

    static void AssertOnePick(Testing_UI panel)
    {
        // The index of button 0's sprite in igmes1 is the pick; the other buttons and the three
        // links must use the same index.
        int i = Array.IndexOf(panel.igmes1, panel.buttons_Images1[0].GetComponent<Image>().sprite);
        Assert.Same(panel.igmes2[i], panel.buttons_Images1[1].GetComponent<Image>().sprite);
        Assert.Same(panel.igmes3[i], panel.buttons_Images1[2].GetComponent<Image>().sprite);
        Assert.Equal(new[] { panel.url_1[i], panel.url_2[i], panel.url_3[i] }, new[] { panel.url1, panel.url2, panel.url3 });
    }

    [Fact]
    public void TheInfoBoxShowsOnlyWhileTheMotorbikeIsInside()
    {
        var box = Add<ui>("Info");
        box.text = "Refuel ahead";
        var bike = Add<Collider>("Motorbike");
        var car = Add<Collider>("Car");
        box.gameObject.SendMessage("OnTriggerEnter", car);
        Run(0.1f);
        Assert.Equal("", Shown());
        box.gameObject.SendMessage("OnTriggerEnter", bike);
        Run(0.1f);
        // Screen is 1280 by 720 here, so the box spans the full width from y 50 to the bottom
        // edge, 50 + 670 = 720.
        Assert.Equal("GUI box (0, 50, 1280, 670): Refuel ahead\n", Shown());
        box.gameObject.SendMessage("OnTriggerExit", bike);
        Run(0.1f);
        Assert.Equal("", Shown());
    }
}

/*
 * Drives the camera scripts through a Host, which puts the scripts' writable static fields back to
 * their first values and loads the starting scene. Each test then feeds input commands and checks
 * the static camera state they leave behind. Tests run one at a time because that state is shared,
 * and each test builds a new Host first. Expected values are written as the arithmetic that yields
 * them, so each factor can be compared with the script.
 */
using UnityEngine;
using Xunit;

public class CameraTests
{
    /// <summary>
    /// The first live object named pivot. Host.Part throws if there is none.
    /// </summary>
    static Transform Pivot => Host.Part("pivot").transform;
    /// <summary>
    /// Camera.main looks up the object tagged MainCamera and returns null when nothing has that
    /// tag.
    /// </summary>
    static Transform Cam => Camera.main.transform;

    [Fact]
    public void MouseDragOrbitsAndWheelAndKeysZoomWithinLimits()
    {
        var host = new Host();
        host.Do("drag 0.5 0 10");
        // The product evaluates to 250 and is compared to two decimals.
        Assert.Equal(250f * 10f * 0.02f * 0.5f * 10, MouseOrbitPanV2.x, 2);
        // Orbiting leaves the camera 10 units from the pivot.
        Assert.Equal(10f, (Cam.position - Pivot.position).magnitude, 3);
        host.Do("drag 0 -10 60");
        // A long upward drag stops y at 80, and the opposite drag stops it at -20.
        Assert.Equal(80f, MouseOrbitPanV2.y);
        host.Do("drag 0 10 60");
        Assert.Equal(-20f, MouseOrbitPanV2.y);

        host.Do("scroll 0.1");
        // One wheel step of 0.1 takes the distance from 10 to about 8.333, which is 10 - 100/60.
        Assert.Equal(10f - 0.1f * 100f * 10f / 60f, MouseOrbitPanV2.distance, 3);
        // Holding = or - for 600 frames reaches 0.5 and 15, the two ends the zoom is expected to
        // stop at.
        host.Do("key = 600", "scroll 0");
        Assert.Equal(0.5f, MouseOrbitPanV2.distance);
        host.Do("key - 600", "scroll 0");
        Assert.Equal(15f, MouseOrbitPanV2.distance);

        float x = MouseOrbitPanV2.x;
        // Shift with an arrow turns the view instead of panning: x grows by 10, y ends at -25
        // (five below the -20 reached by dragging), and the pivot stays at the origin.
        host.Do("key leftshift+left 10", "key rightshift+down 5");
        Assert.Equal(x + 10f, MouseOrbitPanV2.x);
        Assert.Equal(-25f, MouseOrbitPanV2.y);
        Assert.Equal(Vector3.zero, Pivot.position);
    }

    [Fact]
    public void ArrowKeysPanThePivotAndAGlideEasesToItsTargetUntilAPan()
    {
        var host = new Host(touch: true);
        host.Do("key left 60");
        // Sixty frames of the left key move the pivot 3 units left. The step is 0.01 * 30 / 60 *
        // 10 = 0.05 per frame.
        Assert.Equal(-0.01f * 30f / 60f * 10f * 60f, Pivot.position.x, 3);
        host.Do("key up 30");
        // Thirty frames of up give 0.05 * 30 = 1.5.
        Assert.Equal(0.01f * 30f / 60f * 10f * 30f, Pivot.position.y, 3);

        var target = At("frog/organs/coracao");
        // After one second the pivot has dropped below 0 but not yet down to coracao. After 1.2 s
        // more the glide is over, movimento is 0 and the pivot is within 0.05 of the part.
        host.Do($"tap {target.x} {target.y} 2", "wait 1");
        var coracao = Host.Part("coracao").transform.position;
        Assert.True(Pivot.position.y < 0f && Pivot.position.y > coracao.y);
        host.Do("wait 1.2");
        Assert.Equal(0f, CubePan.movimento);
        Assert.True((Pivot.position - coracao).magnitude < 0.05f);

        // A glide toward pele-dorsal is cut short by the right key 0.2 s after the tap. movimento
        // drops to 0 and the pivot then stays where it stopped.
        host.Do("key left 1");
        var before = Host.Part("pele-dorsal").transform.position;
        var at = At("frog/organs/pele-dorsal");
        host.Do($"tap {at.x} {at.y} 2", "wait 0.2", "key right 1");
        Assert.Equal(0f, CubePan.movimento);
        var stopped = Pivot.position;
        host.Do("wait 1");
        Assert.Equal(stopped, Pivot.position);
    }

    /// <summary>
    /// Cuts a path down to its last segment, the part's name, before Host.At projects that part to
    /// a GUI point.
    /// </summary>
    static Vector2 At(string path) => Host.At(path.Substring(path.LastIndexOf('/') + 1));

    [Fact]
    public void MouseDragPansWhenPanModeIsOnWithinItsBox()
    {
        var host = new Host();
        // With mover pressed a drag pans instead of orbiting: a drag of -1 moves the pivot +0.5 in
        // x and leaves x at 0.
        host.Press("mover");
        host.Do("drag -1 0 1");
        Assert.Equal(0.5f, Pivot.position.x, 3);
        Assert.Equal(0f, MouseOrbitPanV2.x);

        host.Do("drag -100 100 1");
        // Large drags stop the pivot at (5, -5) and (-6, 4), the corners of the box the test
        // expects.
        Assert.Equal(new Vector3(5f, -5f, 0f), Pivot.position);
        host.Do("drag 100 -100 1");
        Assert.Equal(new Vector3(-6f, 4f, 0f), Pivot.position);
        // After a click at 790 300, and again after girar, drags no longer move the pivot. With
        // girar they orbit instead, while mover is still drawn.
        host.Do("click 790 300", "drag 1 0 1");
        Assert.Equal(new Vector3(-6f, 4f, 0f), Pivot.position);
        host.Press("girar");
        host.Do("drag 1 0 1");
        Assert.Equal(new Vector3(-6f, 4f, 0f), Pivot.position);
        Assert.NotEqual(0f, MouseOrbitPanV2.x);
        Assert.Contains("mover", host.Drawn);
    }

    [Fact]
    public void TouchDragsOrbitPinchZoomsAndTheMotionDiesAway()
    {
        var host = new Host(touch: true);
        // A touch drag of 10 followed by one idle second leaves x at about 66.67, which is 10 /
        // (9/60). It does not keep coasting through the next second.
        host.Do("touchdrag 300 300 10 0", "wait 1");
        Assert.Equal(10f / (9f / 60f), OrbitCam.x, 0);
        host.Do("wait 1");
        Assert.Equal(10f / (9f / 60f), OrbitCam.x, 0);
        Assert.Equal(5f, (Cam.position - Pivot.position).magnitude, 3);

        // The same drag started at x 780 leaves x unchanged.
        host.Do("touchdrag 780 300 10 0", "wait 1");
        Assert.Equal(10f / (9f / 60f), OrbitCam.x, 0);

        host.Do("fingers 0 10", "wait 1");
        // Vertical finger motion is scaled by -0.8, giving about -53.33.
        Assert.Equal(-0.8f * 10f / (9f / 60f), OrbitCam.y, 0);

        host.Do("pinch -20", "wait 1");
        // Pinches stop the distance at -0.3 in one direction and at -15 in the other.
        Assert.True(OrbitCam.dist > -5f);
        host.Do("pinch -1000", "wait 2");
        Assert.Equal(-0.3f, OrbitCam.dist);
        host.Do("pinch 3000", "wait 2");
        Assert.Equal(-15f, OrbitCam.dist);
    }

    [Fact]
    public void TapsLabelAndGlideAndLongTapsSelectAndDeselect()
    {
        var host = new Host(touch: true);
        var at = Host.At("premaxillae");
        // A single tap turns the part's label on, and a second tap turns it off.
        host.Do($"tap {at.x} {at.y} 1");
        Assert.Contains("pre-maxila", host.Drawn);
        host.Do($"tap {at.x} {at.y} 1");
        Assert.DoesNotContain("pre-maxila", host.Drawn);

        // A long tap selects the part. Tag and material both become select, and the name has no
        // (Instance) because no copy was read out after the assignment. A second long tap restores
        // osso, which has been read through Renderer.material, hence osso (Instance).
        host.Do($"longtap {at.x} {at.y}");
        Assert.Equal("select", Host.Part("premaxillae").tag);
        Assert.Equal("select", Host.Material("premaxillae"));
        Assert.Equal("pre-maxila selecionado", legendav2.legenda2);
        Assert.Contains("pre-maxila", host.Drawn);
        Assert.Contains("excluir selecionados", host.Drawn);
        host.Do($"longtap {at.x} {at.y}");
        Assert.Equal("osso", Host.Part("premaxillae").tag);
        Assert.Equal("osso (Instance)", Host.Material("premaxillae"));
        Assert.Equal("pre-maxila deselected", legendav2.legenda2);
        Assert.DoesNotContain("excluir selecionados", host.Drawn);

        // A tap ending in 2 aims the glide at the part and sets movimento to 1 + 1/60, about
        // 1.0167.
        host.Do($"tap {at.x} {at.y} 2");
        Assert.Same(Host.Part("premaxillae"), CubePan.alvo);
        Assert.Equal(1f + 1f / 60f, CubePan.movimento, 3);

        // A one-frame hold at 713 130 before the tap keeps the label from showing.
        host.Do("hold 713 130 1", $"tap {at.x} {at.y} 1");
        Assert.DoesNotContain("pre-maxila", host.Drawn);
    }

    [Fact]
    public void LegendModeNamesThePartAboveTheFingerAndRollsItOver()
    {
        var host = new Host(touch: true);
        // Pressing legendas leaves R1f at 0, and in this mode drags do not orbit.
        host.Press("legendas");
        Assert.Equal(0, botaoRemoveTudo.R1f);
        var a = Host.At("premaxillae");
        var b = Host.At("plano-transversal");
        // The finger is placed lift pixels below the part (GUI y grows downward) and 10 pixels to
        // its right. The part above it is named and takes the rollover material.
        float lift = 70f * onScreenControl.dsm;
        host.Do($"touchdrag {a.x + 10} {a.y + lift} 5 0");
        Assert.Contains("pre-maxila", host.Drawn);
        Assert.Equal("rollover", Host.Material("premaxillae"));
        Assert.Equal(0f, OrbitCam.x);
        // Moving the finger to another part moves the rollover there and gives premaxillae back a
        // copy of osso.
        host.Do($"touchdrag {b.x + 10} {b.y + lift} 0 0");
        Assert.Contains("plano transversal", host.Drawn);
        Assert.Equal("rollover", Host.Material("plano-transversal"));
        Assert.Equal("osso (Instance)", Host.Material("premaxillae"));
        // A drag to 10 550, where no part is named, gives plano-transversal back its planos2 copy
        // and clears legenda2.
        host.Do("touchdrag 10 550 0 0");
        Assert.Equal("planos2 (Instance)", Host.Material("plano-transversal"));
        Assert.Equal(string.Empty, legendav2.legenda2);

        // rotação sets R1f to 1, and drags orbit again.
        host.Press("rotação");
        Assert.Equal(1, botaoRemoveTudo.R1f);
        host.Do("touchdrag 300 300 5 0", "wait 0.1");
        Assert.NotEqual(0f, OrbitCam.x);

        var removeAll = (botaoRemoveTudo)Host.Part("botaoRemoveTudo").GetComponent(typeof(botaoRemoveTudo));
        // Each press of remove-all flips button between 1 and 0.
        host.Press("[remove-all]");
        Assert.Equal(1, removeAll.button);
        host.Press("[remove-all]");
        Assert.Equal(0, removeAll.button);
    }

    [Fact]
    public void RotateButtonCyclesOffSlowFastOff()
    {
        var host = new Host(touch: true);
        // After [rotate-off] is pressed, x is about -8 one second later. After [rotate-slow] it is
        // about -68.13 (-8 - 60 - 8/60). After [rotate-fast] x no longer changes, and the button
        // reads [rotate-off] again.
        host.Press("[rotate-off]");
        host.Do("wait 1");
        Assert.Equal(-8f, OrbitCam.x, 1);
        host.Press("[rotate-slow]");
        host.Do("wait 1");
        Assert.Equal(-8f - 60f - 8f / 60f, OrbitCam.x, 1);
        host.Press("[rotate-fast]");
        float x = OrbitCam.x;
        host.Do("wait 1");
        Assert.Equal(x, OrbitCam.x);
        Assert.Contains("[rotate-off]", host.Drawn);
    }

    [Fact]
    public void OnScreenControlsPanTurnZoomAndHide()
    {
        var host = new Host(touch: true);
        // Thirty frames on the right arrow move the pivot -0.75 in x, at 0.005 * -5 per frame. The
        // up arrow gives the same -0.75 in y.
        Press(host, "[arrow-right]", 30);
        Assert.Equal(0.01f * 30f / 60f * -5f * 30f, Pivot.position.x, 3);
        Press(host, "[arrow-up]", 30);
        Assert.Equal(0.01f * 30f / 60f * -5f * 30f, Pivot.position.y, 3);
        // Sixty frames on the turn arrows add 30 to x and to y. Holding + for 60 frames gives a
        // distance of -2, and holding - for 30 frames gives -3.5.
        Press(host, "[arrow-rright]", 60);
        Assert.Equal(30f, OrbitCam.x, 1);
        Press(host, "[arrow-rdown]", 60);
        Assert.Equal(30f, OrbitCam.y, 1);
        Press(host, "+", 60);
        Assert.Equal(-2f, OrbitCam.dist, 1);
        Press(host, "-", 30);
        Assert.Equal(-3.5f, OrbitCam.dist, 1);
        float dist = OrbitCam.dist;
        var before = Pivot.position;
        // A single click pans 0.005 * 3.5 = 0.0175, in step with the 3.5 distance. Single clicks
        // of + and - move the distance by 3/60 = 0.05 each way.
        host.Press("[arrow-left]");
        Assert.Equal(0.01f * 30f / 60f * 3.5f, (Pivot.position - before).magnitude, 4);
        host.Press("+");
        Assert.Equal(dist + 3f / 60f, OrbitCam.dist, 4);
        host.Press("-");
        Assert.Equal(dist, OrbitCam.dist, 4);

        // >> hides the arrows, the menu and [sun], leaving <<. Pressing << brings them back, and
        // so does the menu key.
        host.Press(">>");
        host.Do("wait 0.1");
        Assert.Contains("<<", host.Drawn);
        Assert.DoesNotContain("[arrow-up]", host.Drawn);
        Assert.DoesNotContain(":: Esqueleto", host.Drawn);
        Assert.DoesNotContain("[sun]", host.Drawn);
        host.Press("<<");
        host.Do("wait 0.1");
        Assert.Contains(":: Esqueleto", host.Drawn);
        host.Press(">>");
        host.Do("wait 0.1", "key menu 1", "wait 0.1");
        Assert.Contains("[arrow-up]", host.Drawn);

        // dsx starts at 100/115. Once the screen is 1600 x 1120, dsx and dsy are 200/115 (about
        // 1.739) and dsm is 2720/1350 (about 2.015).
        Assert.Equal(100f / 115f, onScreenControl.dsx, 4);
        Engine.screenWidth = 1600;
        Engine.screenHeight = 1120;
        host.Do("wait 0.1");
        Assert.Equal(200f / 115f, onScreenControl.dsx, 4);
        Assert.Equal(200f / 115f, onScreenControl.dsy, 4);
        Assert.Equal(2720f / 1350f, onScreenControl.dsm, 4);
    }

    /// <summary>
    /// Holds the pointer on the centre of the element last drawn with that text for the given
    /// number of frames. Record throws if nothing was drawn with that text.
    /// </summary>
    static void Press(Host host, string button, int frames)
    {
        var centre = host.Record(button).rect.center;
        host.Do($"hold {centre.x} {centre.y} {frames}");
    }
}

/*
 * Checks single scene scripts one at a time. Each test loads a level, drives one script through
 * Host commands, direct calls or field changes, and checks the objects that script holds. Waits
 * add to the 0.1 s that Level already plays. A second Level call reloads the scene, so scripts are
 * fetched again with Get after it.
 */
using UnityEngine;
using Xunit;

public class PieceTests : Play
{
    [Fact]
    public void ArrowsLightInTurnEverySecond()
    {
        Level(1);
        var arrows = Get<arrowscrpt>();
        // Arrow a is switched on by hand so the cycle has a known start. Each 1 s wait should move
        // the lit arrow from a to b, then b to c, then c back to a, switching the previous one
        // off.
        arrows.a.activeSelf = true;
        Run("wait 1");
        Assert.True(arrows.b.activeSelf);
        Assert.False(arrows.a.activeSelf);
        Run("wait 1");
        Assert.True(arrows.c.activeSelf);
        Assert.False(arrows.b.activeSelf);
        Run("wait 1");
        Assert.True(arrows.a.activeSelf);
        Assert.False(arrows.c.activeSelf);
    }

    [Fact]
    public void RocksAreGreyBelowLevel11AndBrownFrom11()
    {
        Level(10);
        var rocks = Get<clrchnagescrpt>();
        // Only RockMat3 is checked at level 10, and only RockMat and RockMat2 at level 11. The
        // textures are compared by identity with the script's own a and b.
        Assert.Same(rocks.a, rocks.RockMat3.mainTexture);
        Level(11);
        rocks = Get<clrchnagescrpt>();
        Assert.Same(rocks.b, rocks.RockMat.mainTexture);
        Assert.Same(rocks.b, rocks.RockMat2.mainTexture);
    }

    [Fact]
    public void ObjectTurnsGreenWhenThePlayerEnters()
    {
        Level(1);
        Run("enter ChangeColor Enemy");
        var material = Get<ChangeColor>().GetComponent<Renderer>().material;
        // An Enemy entering first shows that only the Player tag turns the material green.
        Assert.Equal(0, material.color.g);
        Run("enter ChangeColor Player");
        Assert.Equal(Color.green, material.color);
    }

    [Fact]
    public void PathLinesJoinTheChildPointsInItsColour()
    {
        Level(1);
        var path = Get<PathShow>();
        path.Cgizmoz = new Color(1, 0, 0, 1);
        for (int i = 1; i <= 3; i++)
        {
            var point = new GameObject("point");
            point.transform.position = new Vector3(i, 0, 0);
            point.transform.SetParent(path.transform);
        }
        path.gameObject.SendMessage("OnDrawGizmos", null);
        // Three child points at x 1, 2 and 3 should give exactly two red segments, one between
        // each pair of neighbours, each printed once. No segment from the origin to the first
        // point is expected.
        Assert.Equal(1, Seen("line (1.00, 0.00, 0.00) to (2.00, 0.00, 0.00) in RGBA(1.000, 0.000, 0.000, 1.000)"));
        Assert.Equal(1, Seen("line (2.00, 0.00, 0.00) to (3.00, 0.00, 0.00) in RGBA(1.000, 0.000, 0.000, 1.000)"));
        Assert.Equal(0, Seen("line (0.00, 0.00, 0.00) to (1.00, 0.00, 0.00) in RGBA(1.000, 0.000, 0.000, 1.000)"));
    }

    [Fact]
    public void TrafficAIDrivesTheWalker()
    {
        Level(1);
        var walker = Get<PedestrianController>();
        var ai = walker.GetComponent<TSTrafficAI>();
        var animator = walker.GetComponent<Animator>();
        ai.OnUpdateAI(0.5f, 0.3f, 0.8f, false);
        Run("wait 0.1");
        Assert.Equal(0.5f, animator.GetFloat("Speed"), 4);
        Assert.Equal(22.5f, animator.GetFloat("Direction"), 4);
        Assert.Equal(RigidbodyConstraints.FreezeRotation, walker.GetComponent<Rigidbody>().constraints);
        ai.OnUpdateAI(0, 0.9f, 0.2f, false);
        Run("wait 0.1");
        Assert.Equal(0, animator.GetFloat("Speed"));
        walker.GetComponent<Rigidbody>().velocity = new Vector3(1, 2, 3);
        // The expected 3 equals the velocity's z part, not its length of about 3.74.
        ai.UpdateCarSpeed(out var speed);
        Assert.Equal(3, speed);
    }

    [Fact]
    public void RotateObjectSpinsAboutDownAndTouchTurnsWithTheDrag()
    {
        Level(1);
        Run("wait 0.9");
        // The expected yaw is -0.3 radians written in degrees, about -17.19. Only the quaternions'
        // y parts are compared, to 4 places.
        Assert.Equal(Quaternion.Euler(0, -0.3f / Mathf.Deg2Rad, 0).y, Get<RotateObject>().transform.rotation.y, 4);
        Input.SetAxis("Mouse X", 2);
        Get<Rotate_Touch>().gameObject.SendMessage("OnMouseDrag", null);
        Assert.Equal(Quaternion.Euler(0, -20, 0).y, Get<Rotate_Touch>().transform.rotation.y, 4);
    }

    [Fact]
    public void AntiRollBarPushesTheWheelsApart()
    {
        Level(1);
        var bar = Get<TSAntiRollBar>();
        bar.wheel1.compression = 0.3f;
        bar.wheel2.compression = 0.2f;
        Run("wait 0.1");
        // A compression gap of 0.1 between the two wheels should give equal and opposite forces of
        // 600.
        Assert.Equal(600, bar.wheel1.AntiRollBarForce, 2);
        Assert.Equal(-600, bar.wheel2.AntiRollBarForce, 2);
    }
}

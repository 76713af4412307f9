/*
 * Physics tests: a drifter's random starting velocity and spin, a click that pushes nearby bodies
 * away from the point clicked, and a rolling force that acts only while its prop is active.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PhysicsTests : SceneTest
{
    [Fact]
    public void DrifterStartsWithinHalfItsRanges()
    {
        // Twenty drifters give enough samples that at least one should start faster than 2.5 on x,
        // while every one stays within ±5 for velocity and ±2.5 for spin.
        Drifter[] drifters = Enumerable.Range(0, 20).Select(i => Add<Rigidbody>("Drifter", Vector3.zero).gameObject.AddComponent<Drifter>()).ToArray();
        Host.Step(Frame);
        Assert.All(drifters, d =>
        {
            Assert.InRange(d.rigidbody.velocity.x, -5f, 5f);
            Assert.InRange(d.rigidbody.velocity.y, -5f, 5f);
            Assert.InRange(d.rigidbody.angularVelocity.z, -2.5f, 2.5f);
        });
        Assert.Contains(drifters, d => Math.Abs(d.rigidbody.velocity.x) > 2.5f);
    }

    [Fact]
    public void AClickPushesTheBodiesWithinTheRadiusAwayFromTheClickPoint()
    {
        // With the camera at z = -1, a click at the screen centre hits world (0, 0, 0). The body
        // at distance 2 moves along +x only, the one at (-1, -1) moves down and left, and the one
        // at distance 6 lies outside the radius of 5 and keeps a zero velocity.
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -1f);
        Rigidbody right = Add<Rigidbody>("Right", new Vector3(2f, 0f, 0f));
        Rigidbody below = Add<Rigidbody>("Below", new Vector3(-1f, -1f, 0f));
        Rigidbody far = Add<Rigidbody>("Far", new Vector3(6f, 0f, 0f));
        ExplotionAtMouseclick blast = Add<ExplotionAtMouseclick>("Blast", Vector3.zero);
        blast.force = 100f;
        blast.radius = 5f;
        Host.Step(Frame);
        // The screen centre is world (0, 0, 0).
        Host.Press(new Vector3(240f, 160f, 0f));
        Host.Step(Frame);
        Host.Step(Frame);
        Assert.True(right.velocity.x > 0f && right.velocity.y == 0f);
        Assert.True(below.velocity.x < 0f && below.velocity.y < 0f);
        Assert.Equal(Vector3.zero, far.velocity);
    }

    [Fact]
    public void RollingPushesDownAndSpinsOnlyWhileThePropIsActive()
    {
        Rigidbody body = Add<Rigidbody>("Ball", Vector3.zero);
        Prop prop = body.gameObject.AddComponent<Prop>();
        Rolling rolling = body.gameObject.AddComponent<Rolling>();
        rolling.moveForce = 10f;
        rolling.gravity = 50f;
        // While the prop is inactive, a second of Rolling changes neither velocity nor spin.
        Run(1f);
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.Equal(Vector3.zero, body.angularVelocity);
        prop.activeProp = true;
        Run(1f);
        Vector3 pushed = body.velocity;
        Assert.True(pushed.y < 0f && body.angularVelocity.z > 0f);
        prop.activeProp = false;
        Run(1f);
        // After the prop turns off, the velocity keeps the value it had, so nothing else in this
        // scene slows the body.
        Assert.Equal(pushed, body.velocity);
    }
}

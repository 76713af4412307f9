/*
 * Checks that a cloud drifts left at m_moveSpeed units a second, keeps its height, and jumps to x
 * = 45 once it passes below -30.
 */
using UnityEngine;
using Xunit;

public class CloudTest : SceneTest
{
    [Fact]
    public void MovesLeftAtItsSpeedAndWrapsFromBelowMinus30To45()
    {
        CloudMoveja cloud = Add<CloudMoveja>("Cloud", new Vector3(0f, 14f, 5f));
        cloud.m_moveSpeed = 12f;
        Run(1f);
        Assert.Equal(-12f, cloud.transform.position.x, 2);
        Assert.Equal(14f, cloud.transform.position.y);
        cloud.transform.position = new Vector3(-29.9f, 14f, 5f);
        Host.Step(Frame);
        Assert.Equal(45f, cloud.transform.position.x);
    }
}

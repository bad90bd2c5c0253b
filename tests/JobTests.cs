using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job: objects made through the stand-ins, the frames pumped as the engine would.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Pumps the tween frames for the given seconds, a quarter second a frame.
    /// </summary>
    internal static void Frames(float seconds)
    {
        Time.deltaTime = 0.25f;
        for (var t = 0f; t < seconds; t += Time.deltaTime)
            LeanTween.update();
    }

    [Fact]
    public void ConstraintWeightReachesTarget()
    {
        var go = new GameObject();
        var parent = go.AddComponent<UnityEngine.Animations.ParentConstraint>();
        var position = go.AddComponent<UnityEngine.Animations.PositionConstraint>();

        parent.TweenWeight(0.25f);
        position.TweenWeight(0f);
        Frames(0.5f);
        Assert.Equal(0.625f, parent.weight);
        Frames(0.5f);

        Assert.Equal(0.25f, parent.weight);
        Assert.Equal(0f, position.weight);
    }
}

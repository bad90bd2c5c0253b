/*
 * Pins down the edge rules of the tween and stretch helpers by calling them directly and checking
 * exact results. The stretch checks are pure math on one scale vector. The tween checks build
 * components with Make, start tweens, and step them with Frames from JobTests. Values are read at
 * fixed points along each tween.
 */
using System;
using MPUIKIT;
using Shapes;
using UnityEngine;
using Xunit;
using static JobTests;

/// <summary>
/// The rules, branches and fall-throughs that the jobs rest on.
/// </summary>
public class RuleTests
{
    [Fact]
    public void StretchKeepsVolumeOnSingleAxisPairAndLock()
    {
        // Volume here is 2·3·4 = 24, and every expected vector below keeps that product.
        var scale = new Vector3(2, 3, 4);

        // One axis: the other two share the change.
        Near(new Vector3(2, 6, 2), scale.StretchToY(6f));
        // The two free axes end equal at the square root of volume over the new size: for z = 8
        // each is √(24/8) = √3, and for y = 6 each is √(24/6) = 2.
        Near(new Vector3(MathF.Sqrt(3), MathF.Sqrt(3), 8), scale.StretchByZ(2f));

        // A pair drives its first axis, the second absorbs the change, the one not named keeps its size.
        Near(new Vector3(1, 3, 8), scale.StretchToZX(8f));
        Near(new Vector3(1, 6, 4), scale.StretchToXY(1f));
        Near(new Vector3(1, 6, 4), scale.StretchToYX(6f));
        Near(new Vector3(2, 1, 12), scale.StretchToYZ(1f));
        Near(new Vector3(2, 1.5f, 8), scale.StretchToZY(8f));
        Near(new Vector3(1, 3, 8), scale.StretchByZX(2f));
        // By-variants scale by a factor, so 0.5 on x gives x = 1 and y = 2·3/1 = 6, the same
        // result as StretchToXY(1).
        Near(new Vector3(1, 6, 4), scale.StretchByXY(0.5f));
        Near(new Vector3(1, 6, 4), scale.StretchByYX(2f));
        Near(new Vector3(2, 1, 12), scale.StretchByYZ(1f / 3));
        Near(new Vector3(2, 1.5f, 8), scale.StretchByZY(2f));

        // A locked axis keeps its size; with none the change is shared.
        Assert.Equal(4f / 3, scale.StretchTo(6f, StretchTween.Axis.Y), 4);
        Assert.Equal(2f, scale.StretchTo(6f), 4);
    }

    [Fact]
    public void StretchFallsThroughUnchanged()
    {
        var scale = new Vector3(2, 3, 4);

        // A zero or negative target, NONE, a pair sent to a 3D call, and a single axis sent to a
        // 2D call all return the input scale as it was.
        Assert.Equal(scale, scale.StretchToX(0f));
        Assert.Equal(scale, scale.StretchToXZ(-1f));
        Assert.Equal(scale, scale.StretchByY(0f));
        Assert.Equal(scale, scale.StretchTo3D(5f, StretchTween.Axis.NONE));
        Assert.Equal(scale, scale.StretchTo3D(5f, StretchTween.Axis.XZ));
        Assert.Equal(scale, scale.StretchTo2D(5f, StretchTween.Axis.X));
        Assert.Equal(scale, scale.StretchBy3D(2f, StretchTween.Axis.XZ));
        Assert.Equal(scale, scale.StretchBy2D(2f, StretchTween.Axis.X));
    }

    [Fact]
    public void Is2DHoldsForPairsOnly()
    {
        // Only two-letter names such as XY count as 2D, so NONE and the single axes do not.
        foreach (StretchTween.Axis axis in Enum.GetValues(typeof(StretchTween.Axis)))
            Assert.Equal(axis.ToString().Length == 2, axis.Is2D());
    }

    [Fact]
    public void UnlistedEaseGivesLinear()
    {
        // Linear maps to linear for In, Out and InOut alike.
        Assert.Equal((LeanTweenType.linear, LeanTweenType.linear, LeanTweenType.linear),
            (EaseType.In(Ease.Linear), EaseType.Out(Ease.Linear), EaseType.InOut(Ease.Linear)));
    }

    [Fact]
    public void ShapeTweenGivesNullForShapeWithoutSetting()
    {
        var circle = Make<MPImage>();
        circle.DrawShape = DrawShape.Circle;
        var basic = Make<MPImageBasic>();
        basic.Shape = DrawShape.Pentagon;

        // These shapes have no corner or tip setting, so the calls return null instead of a tween.
        Assert.Null(circle.TweenCornerRadius(1f));
        Assert.Null(circle.TweenTipSize(1f));
        Assert.Null(circle.TweenTipRadius(1f));
        Assert.Null(basic.TweenCornerRadius(1f));
    }

    [Fact]
    public void RangeOverloadsStartAtRangeX()
    {
        var mat = new Material { color = White };
        var basic = Make<MPImageBasic>();
        var line = Make<Line>();
        line.Color = Red;

        mat.TweenAlpha(new Vector2(0f, 1f));
        mat.TweenAlpha("_Edge", new Vector2(1f, 0f));
        mat.TweenFloat("_Gloss", new Vector2(2f, 4f));
        basic.TweenStroke(new Vector2(2f, 4f));
        line.TweenAlpha(new Vector2(0f, 1f));
        // A quarter of the way through, each range overload sits a quarter of the way from range.x
        // to range.y: 0→1 gives 0.25, 1→0 gives 0.75, and 2→4 gives 2.5.
        Frames(0.25f);

        Assert.Equal(new Color(1, 1, 1, 0.25f), mat.color);
        Assert.Equal(0.75f, mat.GetColor("_Edge").a);
        Assert.Equal(2.5f, mat.GetFloat("_Gloss"));
        Assert.Equal(2.5f, basic.StrokeWidth);
        Assert.Equal(new Color(1, 0, 0, 0.25f), line.Color);
        Frames(0.75f);
    }

    [Fact]
    public void BasicSideCountTruncatedEachFrame()
    {
        var basic = Make<MPImageBasic>();
        basic.NStarPolygonSideCount = 3;
        var image = Make<MPImage>();
        image.NStarPolygon = new NStarPolygonShape { SideCount = 3f };

        basic.TweenSideCount(6f);
        image.TweenSideCount(6f);
        // At 0.75 the value is 3 + 3·0.75 = 5.25; the basic image's int count truncates it to 5,
        // while the float count keeps 5.25.
        Frames(0.75f);
        Assert.Equal(5, basic.NStarPolygonSideCount);
        Assert.Equal(5.25f, image.NStarPolygon.SideCount);

        Frames(0.25f);
        Assert.Equal(6, basic.NStarPolygonSideCount);
    }

    [Fact]
    public void MoveFollowsTweenTime()
    {
        var body = Make<Rigidbody>();

        // Setting time on the returned tween to 2 stretches the move, so after 1 it is halfway at
        // z = 2.
        body.TweenMove(new Vector3(0, 0, 4)).time = 2f;
        Frames(1f);
        Assert.Equal(new Vector3(0, 0, 2), body.position);

        Frames(1f);
        Assert.Equal(new Vector3(0, 0, 4), body.position);
    }
}

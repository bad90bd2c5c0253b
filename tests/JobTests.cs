using System;
using GameInput;
using MPUIKIT;
using Shapes;
using TMPro;
using UnityEngine;
using UnityEngine.Animations;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job: objects made through the stand-ins, the frames pumped as the engine would.
/// </summary>
public class JobTests
{
    /// <summary>
    /// All three are fully opaque, so alpha tweens that start from them start at 1.
    /// </summary>
    internal static readonly Color White = new Color(1, 1, 1, 1), Red = new Color(1, 0, 0, 1), Blue = new Color(0, 0, 1, 1);

    /// <summary>
    /// Pumps the tween frames for the given seconds, a quarter second a frame, a physics step after
    /// each.
    /// </summary>
    internal static void Frames(float seconds)
    {
        // Set on every call, overriding any value left by the caller or an earlier test.
        Time.deltaTime = 0.25f;
        // Frames(1f) runs at t = 0, 0.25, 0.5 and 0.75, which is four frames. Since 0.25 adds up
        // exactly in a float, a one-second tween reaches t = 1 on the fourth frame and writes its
        // exact target. Frames(0.5f) runs two frames and stops halfway.
        for (var t = 0f; t < seconds; t += Time.deltaTime)
        {
            LeanTween.update();
            // Runs after the update, so a MovePosition issued in this frame lands in the same
            // frame.
            Physics.Simulate(Time.deltaTime);
        }
    }

    internal static T Make<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    internal static void Near(Vector3 expected, Vector3 actual)
    {
        // Four decimal places allow for targets such as 4/3 or √3, which float arithmetic cannot
        // hit exactly.
        Assert.Equal(expected.x, actual.x, 4);
        Assert.Equal(expected.y, actual.y, 4);
        Assert.Equal(expected.z, actual.z, 4);
    }

    [Fact]
    public void MaterialPropertiesReachTargets()
    {
        var mat = new Material { color = White };
        var faded = new Material { color = White };

        mat.TweenColor(Red);
        mat.TweenColor("_Tint", Blue);
        mat.TweenAlpha("_Edge", 0.5f);
        faded.TweenAlpha(0f);
        mat.TweenFloat("_Gloss", 0.75f);
        mat.TweenVector("_Wind", new Vector2(1, 2));
        mat.TweenVector("_Dir", new Vector3(1, 2, 3));
        mat.TweenTextureScale(new Vector2(2, 3));
        mat.TweenTextureOffset(new Vector2(0.5f, 0.25f));
        // All nine tweens run side by side over the same four frames, and each writes a different
        // property.
        Frames(1f);

        Assert.Equal(Red, mat.color);
        Assert.Equal(Blue, mat.GetColor("_Tint"));
        Assert.Equal(0.5f, mat.GetColor("_Edge").a);
        // Only alpha is tweened, so the white RGB stays.
        Assert.Equal(new Color(1, 1, 1, 0), faded.color);
        Assert.Equal(0.75f, mat.GetFloat("_Gloss"));
        // The assertion expects the Vector2 target to be stored as a Vector4 with zero z and w.
        Assert.Equal(new Vector4(1, 2, 0, 0), mat.GetVector("_Wind"));
        Assert.Equal(new Vector4(1, 2, 3, 0), mat.GetVector("_Dir"));
        // The tweens given no property name are expected to write the "_BaseMap" texture.
        Assert.Equal(new Vector2(2, 3), mat.GetTextureScale("_BaseMap"));
        Assert.Equal(new Vector2(0.5f, 0.25f), mat.GetTextureOffset("_BaseMap"));
    }

    [Fact]
    public void SpriteColourAndAlphaReachTargets()
    {
        var sprite = Make<SpriteRenderer>();
        sprite.color = White;

        sprite.TweenColor(Blue);
        Frames(1f);
        Assert.Equal(Blue, sprite.color);

        // Starts after the colour tween has ended, so it fades from opaque blue and keeps blue's
        // RGB.
        sprite.TweenAlpha(0f);
        Frames(1f);
        Assert.Equal(new Color(0, 0, 1, 0), sprite.color);
    }

    [Fact]
    public void RigidbodyEndsOnTarget()
    {
        var body = Make<Rigidbody>();

        body.TweenMove(new Vector3(1, 2, 3));
        Frames(1f);
        Assert.Equal(new Vector3(1, 2, 3), body.position);

        body.TweenMoveY(-1f);
        Frames(1f);
        // From (1, 2, 3), TweenMoveY(-1) ends at (1, -1, 3), and the relative move by (1, 1, 1)
        // then gives (2, 0, 4).
        body.TweenPosBy(new Vector3(1, 1, 1));
        Frames(1f);
        Assert.Equal(new Vector3(2, 0, 4), body.position);

        // Facing +X, its own forward axis is world +X.
        body.transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, 0), new Vector3(0, 1, 0));
        // A local Z move of 2 adds (2, 0, 0), so (2, 0, 4) becomes (4, 0, 4).
        body.TweenLocalPosByZ(2f);
        Frames(1f);
        Assert.Equal(new Vector3(4, 0, 4), body.position);

        // Two frames a physics step: the body moves only at the step.
        body.TweenMoveX(0f);
        // Time.deltaTime is still 0.25 from the last Frames call, so four updates cover the
        // tween's second. Each step applies only the last MovePosition before it, and the final
        // step lands on x = 0.
        for (var frame = 1; frame <= 4; frame++)
        {
            LeanTween.update();
            if (frame % 2 == 0)
                Physics.Simulate(0.5f);
        }
        Assert.Equal(new Vector3(0, 0, 4), body.position);
    }

    [Fact]
    public void TracingEndsOnMovedTarget()
    {
        var mover = new GameObject().transform;
        var target = new GameObject().transform;
        target.position = new Vector3(4, 0, 0);

        mover.TracingTo(target);
        // The mover starts at the origin and after two frames is halfway to (4, 0, 0). The target
        // then jumps to (0, 0, 8). The last frame interpolates at 1, which is expected to put the
        // mover on the target's current position.
        Frames(0.5f);
        target.position = new Vector3(0, 0, 8);
        Frames(0.5f);

        Assert.Equal(target.position, mover.position);
    }

    [Fact]
    public void ConstraintWeightReachesTarget()
    {
        var parent = Make<ParentConstraint>();
        var position = Make<PositionConstraint>();

        parent.TweenWeight(0.25f);
        position.TweenWeight(0f);
        Frames(1f);

        Assert.Equal(0.25f, parent.weight);
        Assert.Equal(0f, position.weight);
    }

    [Fact]
    public void TextColourReachesTargetAndRangeStartsAtX()
    {
        var text = Make<TMP_Text>();
        text.color = White;

        text.TweenColor(Red);
        Frames(1f);
        Assert.Equal(Red, text.color);

        // The assertions treat the range's x as the starting alpha and y as the end. After one
        // quarter-second frame, alpha is 0 + (0.5 − 0) × 0.25 = 0.125, while the RGB stays red.
        text.TweenAlpha(new Vector2(0f, 0.5f));
        Frames(0.25f);
        Assert.Equal(0.125f, text.color.a);
        Frames(0.75f);
        Assert.Equal(new Color(1, 0, 0, 0.5f), text.color);
    }

    [Fact]
    public void GradientTweensStartThenEnd()
    {
        var image = Make<MPImage>();
        image.GradientEffect = new GradientEffect { Gradient = Gradient(White, White) };

        // The assertions expect the start colour to tween during the first second while the end
        // key stays white, and the end colour to tween during the next second.
        image.TweenGradient(Gradient(Red, Blue));
        Frames(1f);
        Assert.Equal(Red, GameUtil.GetStart(image.GradientEffect.Gradient));
        Assert.Equal(White, GameUtil.GetEnd(image.GradientEffect.Gradient));

        Frames(1f);
        Assert.Equal(Red, GameUtil.GetStart(image.GradientEffect.Gradient));
        Assert.Equal(Blue, GameUtil.GetEnd(image.GradientEffect.Gradient));
    }

    /// <summary>
    /// Builds two keys at times 0 and 1, each alpha key taken from its colour's alpha, so
    /// GameUtil.GetStart and GetEnd read the two colours back whole.
    /// </summary>
    private static Gradient Gradient(Color start, Color end) => new Gradient
    {
        colorKeys = new[] { new GradientColorKey(start, 0), new GradientColorKey(end, 1) },
        alphaKeys = new[] { new GradientAlphaKey(start.a, 0), new GradientAlphaKey(end.a, 1) },
    };

    [Fact]
    public void ImageColourOutlineAndFillReachTargets()
    {
        var image = Make<MPImage>();
        var basic = Make<MPImageBasic>();
        image.color = basic.color = White;

        image.TweenColor(Red);
        basic.TweenAlpha(0f);
        image.TweenOutline(Blue);
        basic.TweenOutline(Red);
        image.TweenFill(0.5f);
        // The fill range is expected to run from its x to its y, ending at 0.25.
        basic.TweenFill(new Vector2(0f, 0.25f));
        Frames(1f);

        Assert.Equal(Red, image.color);
        Assert.Equal(new Color(1, 1, 1, 0), basic.color);
        Assert.Equal(Blue, image.OutlineColor);
        Assert.Equal(Red, basic.OutlineColor);
        Assert.Equal(0.5f, image.fillAmount);
        Assert.Equal(0.25f, basic.fillAmount);
    }

    [Fact]
    public void ImageShapeSettingsReachTargets()
    {
        MPImage Shaped(DrawShape shape)
        {
            var image = Make<MPImage>();
            image.DrawShape = shape;
            return image;
        }
        var triangle = Shaped(DrawShape.Triangle);
        var rectangle = Shaped(DrawShape.Rectangle);
        var pentagon = Shaped(DrawShape.Pentagon);
        var hexagon = Shaped(DrawShape.Hexagon);
        var star = Shaped(DrawShape.NStarPolygon);
        var basic = Make<MPImageBasic>();
        basic.Shape = DrawShape.Rectangle;

        // Each tween writes back its whole copy of the shape settings, so those of one shape go in
        // turn.
        triangle.TweenCornerRadius(2f);
        rectangle.TweenCornerRadius(2f);
        pentagon.TweenTipSize(3f);
        hexagon.TweenTipSize(3f);
        star.TweenOffset(new Vector2(1, 2));
        star.TweenRadius(5f);
        star.TweenStroke(1f);
        star.TweenFallOff(2f);
        star.TweenOutline(3f);
        star.TweenRotation(90f);
        basic.TweenCornerRadius(2f);
        basic.TweenStroke(1f);
        basic.TweenFallOff(2f);
        basic.TweenOutline(3f);
        basic.TweenRotation(90f);
        basic.TweenRadius(5f);
        basic.TweenInset(0.5f);
        basic.TweenSideCount(6f);
        // Within this batch each object tweens at most one field of any one shape struct. The
        // star's Offset and its Circle radius sit in different structs, and stroke, falloff,
        // outline and rotation are plain fields.
        Frames(1f);
        pentagon.TweenTipRadius(4f);
        hexagon.TweenTipRadius(4f);
        star.TweenSideCount(6f);
        Frames(1f);
        pentagon.TweenCornerRadius(2f);
        hexagon.TweenCornerRadius(2f);
        star.TweenInset(0.5f);
        Frames(1f);
        star.TweenCornerRadius(1f);
        Frames(1f);

        Assert.Equal(2f * Vector4.one, triangle.Triangle.CornerRadius);
        Assert.Equal(2f * Vector4.one, rectangle.Rectangle.CornerRadius);
        Assert.Equal(new PentagonShape { CornerRadius = 2f * Vector4.one, TipSize = 3f, TipRadius = 4f }, pentagon.Pentagon);
        Assert.Equal(new HexagonShape { CornerRadius = 2f * Vector4.one, TipSize = 3f * Vector2.one, TipRadius = 4f * Vector2.one },
            hexagon.Hexagon);
        Assert.Equal(new NStarPolygonShape { CornerRadius = 1f, SideCount = 6f, Inset = 0.5f, Offset = new Vector2(1, 2) },
            star.NStarPolygon);
        Assert.Equal((5f, 1f, 2f, 3f, 90f), (star.Circle.Radius, star.StrokeWidth, star.FalloffDistance, star.OutlineWidth, star.ShapeRotation));
        Assert.Equal(2f * Vector4.one, basic.RectangleCornerRadius);
        // NStarPolygonSideCount is an int, so the 6f target is expected to land as the whole
        // number 6.
        Assert.Equal((1f, 2f, 3f, 90f, 5f, 0.5f, 6),
            (basic.StrokeWidth, basic.FallOffDistance, basic.OutlineWidth, basic.ShapeRotation, basic.CircleRadius,
                basic.NStarPolygonInset, basic.NStarPolygonSideCount));
    }

    [Fact]
    public void ShapesReachTargetsWithDiscAnglesInRadians()
    {
        var line = Make<Line>();
        var disc = Make<Disc>();
        var rectangle = Make<Shapes.Rectangle>();
        var sphere = Make<Sphere>();
        var torus = Make<Torus>();
        var cone = Make<Cone>();
        disc.Color = White;
        // Starting at π radians (180°), the degree target 90 is halfway, at 135°, after two
        // frames, and the check converts that value to radians.
        disc.AngRadiansStart = MathF.PI;

        line.TweenColor(Red);
        line.TweenDashOffset(1f);
        line.TweenThick(2f);
        disc.TweenAlpha(0f);
        disc.TweenDashOffset(1f);
        disc.TweenRadius(2f);
        disc.TweenThick(3f);
        disc.TweenAngleStart(90f);
        disc.TweenAngleEnd(45f);
        rectangle.TweenFillStart(Red);
        rectangle.TweenFillEnd(Blue);
        rectangle.TweenThick(1f);
        rectangle.TweenRadius(2f);
        rectangle.TweenWidth(3f);
        rectangle.TweenHeight(4f);
        sphere.TweenRadius(1f);
        torus.TweenThick(2f);
        torus.TweenRadius(3f);
        cone.TweenRadius(4f);
        cone.TweenLength(5f);
        Frames(0.5f);
        Assert.Equal(135f * Mathf.Deg2Rad, disc.AngRadiansStart, 4);
        Frames(0.5f);

        Assert.Equal((Red, 1f, 2f), (line.Color, line.DashOffset, line.Thickness));
        Assert.Equal((new Color(1, 1, 1, 0), 1f, 2f, 3f), (disc.Color, disc.DashOffset, disc.Radius, disc.Thickness));
        Assert.Equal(MathF.PI / 2, disc.AngRadiansStart, 4);
        Assert.Equal(MathF.PI / 4, disc.AngRadiansEnd, 4);
        Assert.Equal((Red, Blue, 1f, 2f, 3f, 4f),
            (rectangle.FillColorStart, rectangle.FillColorEnd, rectangle.Thickness, rectangle.CornerRadius, rectangle.Width,
                rectangle.Height));
        Assert.Equal((1f, 2f, 3f, 4f, 5f), (sphere.Radius, torus.Thickness, torus.Radius, cone.Radius, cone.Length));
    }

    [Fact]
    public void StretchKeepsVolume()
    {
        // The volume is 2 × 3 × 4 = 24. XZ drives X to 6 while Z keeps the volume, giving Z = 24 /
        // (6 × 3) = 4/3, with Y untouched.
        Near(new Vector3(6, 3, 4f / 3), new Vector3(2, 3, 4).StretchToXZ(6f));

        var box = new GameObject().transform;
        box.StretchByX(4f);
        // From the default scale (1, 1, 1), X becomes 4 and Y and Z share the volume 1, so each is
        // 1 / √4 = 0.5, which is exact.
        Assert.Equal(new Vector3(4, 0.5f, 0.5f), box.localScale);
    }

    [Fact]
    public void StretchTweensReachStretchedScale()
    {
        var box = new GameObject().transform;
        box.localScale = new Vector3(2, 3, 4);

        // Stretching by 3 multiplies X: 2 × 3 = 6, with Z again 24 / (6 × 3) = 4/3.
        box.TweenStretchBy(box.localScale, 3f, StretchTween.Axis.XZ);
        Frames(1f);
        Near(new Vector3(6, 3, 4f / 3), box.localScale);

        // A single axis spreads the volume over both other axes. Z = 8 leaves 24 / 8 = 3, split as
        // √3 each for X and Y, even though X was 6 and Y was 3 before.
        box.TweenStretchTo(8f, StretchTween.Axis.Z);
        Frames(1f);
        Near(new Vector3(MathF.Sqrt(3), MathF.Sqrt(3), 8), box.localScale);
    }

    [Fact]
    public void EaseStylePicksCurveOfSameName()
    {
        // Walks the enum in declared order from Sine to Back, leaving out Linear. Each
        // LeanTweenType member name must be the ease prefix plus the Ease name.
        for (var ease = Ease.Sine; ease <= Ease.Back; ease++)
        {
            Assert.Equal("easeIn" + ease, EaseType.In(ease).ToString());
            Assert.Equal("easeOut" + ease, EaseType.Out(ease).ToString());
            Assert.Equal("easeInOut" + ease, EaseType.InOut(ease).ToString());
        }
    }

    [Fact]
    public void ButtonsTellReleaseFromPress()
    {
        // Each SetFrame replaces the whole frame. Pressing "Confirm" alone is expected to make
        // Fire true. Releasing "Confirm" and "Esc" makes Confirm and Esc true, and an empty frame
        // clears all three.
        Input.SetFrame(new[] { "Confirm" }, new string[0]);
        Assert.Equal((false, true, false), (Button.Confirm(), Button.Fire(), Button.Esc()));

        Input.SetFrame(new string[0], new[] { "Confirm", "Esc" });
        Assert.Equal((true, false, true), (Button.Confirm(), Button.Fire(), Button.Esc()));

        Input.SetFrame(new string[0], new string[0]);
        Assert.Equal((false, false, false), (Button.Confirm(), Button.Fire(), Button.Esc()));
    }

    [Fact]
    public void SelectionBaseCarriesUnityAttribute()
    {
        var marker = Make<SelectionBase>();

        // Passing false looks only at attributes declared on the SelectionBase type itself, not
        // inherited ones.
        Assert.True(marker.GetType().IsDefined(typeof(SelectionBaseAttribute), false));
    }
}

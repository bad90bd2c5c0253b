/*
 * Computes scale vectors that keep the volume (x*y*z) unchanged: one axis is set to a target value
 * or multiplied by a factor, and the other axes are resized to compensate. StretchTo does the core
 * arithmetic. StretchTo3D splits the leftover volume equally between the two other axes, while
 * StretchTo2D holds one axis fixed and puts all the compensation on a single other axis. The
 * StretchBy methods multiply the current component by the factor to get a target, then call the To
 * methods. The Transform overloads read and write localScale, and the Tween methods pass the
 * computed scale to LeanTweenExt.TweenScale.
 */
using UnityEngine;

public static class ScaleUtil
{
    /// <summary>
    /// The result depends only on the numeric order of the Axis enum: values above 4 take the 2D
    /// path in the Tween methods and the rest take the 3D path, so reordering the enum changes
    /// which path each axis takes.
    /// </summary>
    public static bool Is2D(this StretchTween.Axis axis) => (int)axis > 4;

    /// <summary>
    /// Returns the size the compensating axis or axes need once one axis equals value. With a lock
    /// axis, that axis is held and a single other axis gets vol / (value * locked). Without one,
    /// two axes share the remainder equally, so each is sqrt(vol / value). Example: for scale
    /// (1,2,4), vol is 8; with value 2, locking Y gives 8/2/2 = 2, and no lock gives sqrt(4) = 2.
    /// </summary>
    public static float StretchTo(this Vector3 scale, float value,
        StretchTween.Axis lockAxis = StretchTween.Axis.NONE)
    {
        var vol = scale.x * scale.y * scale.z;

        if (lockAxis == StretchTween.Axis.X) return vol / value / scale.x; //VX = V / scaleX
        if (lockAxis == StretchTween.Axis.Y) return vol / value / scale.y; //VY = V / scaleY
        if (lockAxis == StretchTween.Axis.Z) return vol / value / scale.z; //VZ = V / scaleZ
        // NONE and any 2D axis passed as lockAxis end up here; the shown callers reject value <= 0
        // before calling.
        return Mathf.Sqrt(vol / value);
    }

    public static Vector3 StretchTo3D(this Vector3 scale, float axisInput, StretchTween.Axis byAxis)
    {
        // A non-positive input returns the scale unchanged, which keeps StretchTo from dividing by
        // zero or taking the root of a negative number.
        if (axisInput <= 0) return scale;

        // Example: (1,2,4) with axisInput 2 on X gives otherAxis = sqrt(8/2) = 2, so the result is
        // (2,2,2); the two other axes always end up equal, even if they differed before.
        var otherAxis = StretchTo(scale, axisInput);
        if (byAxis == StretchTween.Axis.X) return new Vector3(axisInput, otherAxis, otherAxis);
        if (byAxis == StretchTween.Axis.Y) return new Vector3(otherAxis, axisInput, otherAxis);
        if (byAxis == StretchTween.Axis.Z) return new Vector3(otherAxis, otherAxis, axisInput);

        // Axes other than X, Y and Z, including the 2D ones, fall through to the unchanged scale.
        return scale;
    }

    /// <summary>
    /// The first letter of the axis name is the component that receives axisInput, the second is
    /// the one that compensates, and the remaining component is held and passed as the lock. The
    /// locals yAxis, zAxis and xAxis are named after that held lock axis, not after the component
    /// their value is written to.
    /// </summary>
    public static Vector3 StretchTo2D(this Vector3 scale, float axisInput, StretchTween.Axis axis)
    {
        if (axisInput <= 0) return scale;

        switch (axis)
        {
            case StretchTween.Axis.XZ:
                // Example for XZ on (1,2,4) with input 2: y stays 2 and z becomes 8/2/2 = 2,
                // giving (2,2,2).
                var yAxis = StretchTo(scale, axisInput, StretchTween.Axis.Y);
                return new Vector3(axisInput, scale.y, yAxis);

            case StretchTween.Axis.ZX:
                var yAxis2 = StretchTo(scale, axisInput, StretchTween.Axis.Y);
                return new Vector3(yAxis2, scale.y, axisInput);

            case StretchTween.Axis.XY:
                var zAxis = StretchTo(scale, axisInput, StretchTween.Axis.Z);
                return new Vector3(axisInput, zAxis, scale.z);

            case StretchTween.Axis.YX:
                var zAxis2 = StretchTo(scale, axisInput, StretchTween.Axis.Z);
                return new Vector3(zAxis2, axisInput, scale.z);

            case StretchTween.Axis.YZ:
                var xAxis = StretchTo(scale, axisInput, StretchTween.Axis.X);
                return new Vector3(scale.x, axisInput, xAxis);

            case StretchTween.Axis.ZY:
                var xAxis2 = StretchTo(scale, axisInput, StretchTween.Axis.X);
                return new Vector3(scale.x, xAxis2, axisInput);
        }

        // X, Y, Z and NONE are not handled here and return the scale unchanged.
        return scale;
    }
    /// <summary>
    /// Turns a factor into an absolute target by multiplying the current component: factor 2 on X
    /// of (1,2,4) targets 2 and yields (2,2,2). A factor of zero or below, or a negative component
    /// with a positive factor, gives a non-positive target, so StretchTo3D leaves the scale
    /// unchanged.
    /// </summary>
    public static Vector3 StretchBy3D(this Vector3 scale, float multiFactor, StretchTween.Axis byAxis)
    {
        if (byAxis == StretchTween.Axis.X) return StretchTo3D(scale, scale.x * multiFactor, StretchTween.Axis.X);
        if (byAxis == StretchTween.Axis.Y) return StretchTo3D(scale, scale.y * multiFactor, StretchTween.Axis.Y);
        if (byAxis == StretchTween.Axis.Z) return StretchTo3D(scale, scale.z * multiFactor, StretchTween.Axis.Z);

        return scale;
    }
    public static Vector3 StretchBy2D(this Vector3 scale, float multiFactor, StretchTween.Axis axis)
    {
        // The base component is always the first letter of the axis name, which is the same
        // component StretchTo2D writes the input into.
        if (axis == StretchTween.Axis.XZ) return StretchTo2D(scale, scale.x * multiFactor, axis);
        if (axis == StretchTween.Axis.ZX) return StretchTo2D(scale, scale.z * multiFactor, axis);
        
        if (axis == StretchTween.Axis.XY) return StretchTo2D(scale, scale.x * multiFactor, axis);
        if (axis == StretchTween.Axis.YX) return StretchTo2D(scale, scale.y * multiFactor, axis);
        
        if (axis == StretchTween.Axis.YZ) return StretchTo2D(scale, scale.y * multiFactor, axis);
        if (axis == StretchTween.Axis.ZY) return StretchTo2D(scale, scale.z * multiFactor, axis);

        return scale;
    }


    // if stretch by factor times bigger 
    public static Vector3 StretchByX(this Vector3 scale, float multiFactor) =>
        StretchBy3D(scale, multiFactor, StretchTween.Axis.X);

    public static Vector3 StretchByY(this Vector3 scale, float multiFactor) =>
        StretchBy3D(scale, multiFactor, StretchTween.Axis.Y);

    public static Vector3 StretchByZ(this Vector3 scale, float multiFactor) =>
        StretchBy3D(scale, multiFactor, StretchTween.Axis.Z);

    public static Vector3 StretchByXZ(this Vector3 scale, float multiFactor) =>
        StretchBy2D(scale, multiFactor, StretchTween.Axis.XZ);

    public static Vector3 StretchByZX(this Vector3 scale, float multiFactor) =>
        StretchBy2D(scale, multiFactor, StretchTween.Axis.ZX);

    public static Vector3 StretchByXY(this Vector3 scale, float multiFactor) =>
        StretchBy2D(scale, multiFactor, StretchTween.Axis.XY);

    public static Vector3 StretchByYX(this Vector3 scale, float multiFactor) =>
        StretchBy2D(scale, multiFactor, StretchTween.Axis.YX);

    public static Vector3 StretchByYZ(this Vector3 scale, float multiFactor) =>
        StretchBy2D(scale, multiFactor, StretchTween.Axis.YZ);

    public static Vector3 StretchByZY(this Vector3 scale, float multiFactor) =>
        StretchBy2D(scale, multiFactor, StretchTween.Axis.ZY);


    //if stretchTo some value

    public static Vector3 StretchToX(this Vector3 scale, float input) => StretchTo3D(scale, input, StretchTween.Axis.X);

    public static Vector3 StretchToY(this Vector3 scale, float input) => StretchTo3D(scale, input, StretchTween.Axis.Y);

    public static Vector3 StretchToZ(this Vector3 scale, float input) => StretchTo3D(scale, input, StretchTween.Axis.Z);


    /// <summary>
    /// These wrappers only fix the axis argument; all guards and arithmetic live in StretchTo2D.
    /// </summary>
    public static Vector3 StretchToXZ(this Vector3 scale, float value) =>
        StretchTo2D(scale, value, StretchTween.Axis.XZ);

    public static Vector3 StretchToZX(this Vector3 scale, float value) =>
        StretchTo2D(scale, value, StretchTween.Axis.ZX);

    public static Vector3 StretchToXY(this Vector3 scale, float value) =>
        StretchTo2D(scale, value, StretchTween.Axis.XY);

    public static Vector3 StretchToYX(this Vector3 scale, float value) =>
        StretchTo2D(scale, value, StretchTween.Axis.YX);

    public static Vector3 StretchToYZ(this Vector3 scale, float value) =>
        StretchTo2D(scale, value, StretchTween.Axis.YZ);

    public static Vector3 StretchToZY(this Vector3 scale, float value) =>
        StretchTo2D(scale, value, StretchTween.Axis.ZY);



    /// <summary>
    /// The Transform overloads work on localScale, not world scale, and assign the result straight
    /// back to it.
    /// </summary>
    public static void StretchToX(this Transform transform, float axisValue) =>
        transform.localScale = StretchToX(transform.localScale, axisValue);

    public static void StretchToY(this Transform transform, float axisValue) =>
        transform.localScale = StretchToY(transform.localScale, axisValue);

    public static void StretchToZ(this Transform transform, float axisValue) =>
        transform.localScale = StretchToZ(transform.localScale, axisValue);

    public static void StretchToXZ(this Transform transform, float value) =>
        transform.localScale = StretchToXZ(transform.localScale, value);

    public static void StretchToZX(this Transform transform, float value) =>
        transform.localScale = StretchToZX(transform.localScale, value);

    public static void StretchToXY(this Transform transform, float value) =>
        transform.localScale = StretchToXY(transform.localScale, value);

    public static void StretchToYX(this Transform transform, float value) =>
        transform.localScale = StretchToYX(transform.localScale, value);

    public static void StretchToYZ(this Transform transform, float value) =>
        transform.localScale = StretchToYZ(transform.localScale, value);

    public static void StretchToZY(this Transform transform, float value) =>
        transform.localScale = StretchToZY(transform.localScale, value);


    /// <summary>
    /// Each call multiplies the current localScale, so repeated calls compound: factor 2 applied
    /// twice stretches that axis fourfold.
    /// </summary>
    public static void StretchByX(this Transform transform, float multiFactor) =>
        transform.localScale = StretchByX(transform.localScale, multiFactor);

    public static void StretchByY(this Transform transform, float multiFactor) =>
        transform.localScale = StretchByY(transform.localScale, multiFactor);

    public static void StretchByZ(this Transform transform, float multiFactor) =>
        transform.localScale = StretchByZ(transform.localScale, multiFactor);

    public static void StretchByXZ(this Transform transform, float factor) =>
        transform.localScale = StretchByXZ(transform.localScale, factor);

    public static void StretchByZX(this Transform transform, float factor) =>
        transform.localScale = StretchByZX(transform.localScale, factor);

    public static void StretchByXY(this Transform transform, float factor) =>
        transform.localScale = StretchByXY(transform.localScale, factor);

    public static void StretchByYX(this Transform transform, float factor) =>
        transform.localScale = StretchByYX(transform.localScale, factor);

    public static void StretchByYZ(this Transform transform, float factor) =>
        transform.localScale = StretchByYZ(transform.localScale, factor);

    public static void StretchByZY(this Transform transform, float factor) =>
        transform.localScale = StretchByZY(transform.localScale, factor);


    // return LTDescr
    public static LTDescr TweenStretchBy(this Transform transform, Vector3 orgScale, float factor,
        StretchTween.Axis axis) =>
        LeanTweenExt.TweenScale(transform,
            Is2D(axis) ? orgScale.StretchBy2D(factor, axis) : orgScale.StretchBy3D(factor, axis), 1f);

    /// <summary>
    /// TweenStretchBy above starts from the caller-supplied orgScale, so repeated tweens with the
    /// same orgScale do not compound. This method instead reads localScale at call time, so its
    /// target depends on whatever scale the transform has at that moment.
    /// </summary>
    public static LTDescr TweenStretchTo(this Transform transform, float axisValue, StretchTween.Axis axis) =>
        LeanTweenExt.TweenScale(transform,
            Is2D(axis) ? StretchTo2D(transform.localScale, axisValue, axis) : StretchTo3D(transform.localScale, axisValue, axis), 1f);
}

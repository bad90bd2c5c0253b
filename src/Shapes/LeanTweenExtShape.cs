/*
 * Adds LeanTween extension methods to Shapes renderers (ShapeRenderer, Line, Disc, Rectangle,
 * Sphere, Torus and Cone) that animate colour, alpha, thickness, radius, dash offset, disc angles,
 * rectangle fill colours and size. Every tween is built by LeanTweenExt.Tween on the renderer, and
 * its update callback assigns the interpolated value straight to a renderer property.
 * Single-target overloads start from the property's value at call time. The Vector2 overloads pass
 * range.x and range.y as start and end directly, rather than replacing a start afterwards. Disc
 * angles are tweened in degrees and stored in radians.
 */
using Shapes;
using UnityEngine;

namespace Shapes
{
    public static class LeanTweenExtShape
    {
        #region Shape

        /// <summary>
        /// Starts from the renderer's current Color, read when the tween is created.
        /// </summary>
        public static LTDescr TweenColor(this ShapeRenderer shapeRenderer, Color to)
        {
            return TweenColor(shapeRenderer, shapeRenderer.Color, to);
        }

        /// <summary>
        /// Takes an explicit start colour; the other colour and alpha helpers build on it.
        /// </summary>
        public static LTDescr TweenColor(this ShapeRenderer shapeRenderer, Color from, Color to)
        {
            return LeanTweenExt.Tween(shapeRenderer, from, to).setOnUpdate(v => shapeRenderer.Color = v);
        }

        /// <summary>
        /// Tweens the whole colour towards the current RGB with the new alpha, so RGB stays at the
        /// values read here, and any RGB change made elsewhere during the tween is overwritten.
        /// </summary>
        public static LTDescr TweenAlpha(this ShapeRenderer shapeRenderer, float to)
        {
            Color color = shapeRenderer.Color;
            color.a = to;
            return TweenColor(shapeRenderer, color);
        }

        /// <summary>
        /// Unlike the float overload, this tweens a single float. Each update reads the live Color,
        /// replaces only alpha and writes it back, so RGB changes made elsewhere are kept; for
        /// example, (1, 0) fades from opaque to transparent.
        /// </summary>
        public static LTDescr TweenAlpha(this ShapeRenderer shapeRenderer, Vector2 range)
        {
            return LeanTweenExt.Tween(shapeRenderer, range.x, range.y).setOnUpdate(v =>
            {
                Color color = shapeRenderer.Color;
                color.a = v;
                shapeRenderer.Color = color;
            });
        }

        #endregion

        #region Line

        /// <summary>
        /// Line dash offset from its current value; the range overload below starts at range.x
        /// instead.
        /// </summary>
        public static LTDescr TweenDashOffset(this Line line, float to)
        {
            return LeanTweenExt.Tween(line, line.DashOffset, to).setOnUpdate(v => line.DashOffset = v);
        }

        public static LTDescr TweenDashOffset(this Line line, Vector2 range)
        {
            return LeanTweenExt.Tween(line, range.x, range.y).setOnUpdate(v => line.DashOffset = v);
        }

        public static LTDescr TweenThick(this Line line, float to)
        {
            return LeanTweenExt.Tween(line, line.Thickness, to).setOnUpdate(v => line.Thickness = v);
        }

        public static LTDescr TweenThick(this Line line, Vector2 range)
        {
            return LeanTweenExt.Tween(line, range.x, range.y).setOnUpdate(v => line.Thickness = v);
        }

        #endregion

        #region Disc

        public static LTDescr TweenDashOffset(this Disc disc, float to)
        {
            return LeanTweenExt.Tween(disc, disc.DashOffset, to).setOnUpdate(v => disc.DashOffset = v);
        }

        public static LTDescr TweenRadius(this Disc disc, float to)
        {
            return LeanTweenExt.Tween(disc, disc.Radius, to).setOnUpdate(v => disc.Radius = v);
        }

        public static LTDescr TweenRadius(this Disc disc, Vector2 range)
        {
            return LeanTweenExt.Tween(disc, range.x, range.y).setOnUpdate(v => disc.Radius = v);
        }

        public static LTDescr TweenThick(this Disc disc, float to)
        {
            return LeanTweenExt.Tween(disc, disc.Thickness, to).setOnUpdate(v => disc.Thickness = v);
        }

        public static LTDescr TweenThick(this Disc disc, Vector2 range)
        {
            return LeanTweenExt.Tween(disc, range.x, range.y).setOnUpdate(v => disc.Thickness = v);
        }

        /// <summary>
        /// The Disc stores its start angle in radians; converting it to degrees here keeps the
        /// start, the target and the tweened value all in degrees.
        /// </summary>
        public static LTDescr TweenAngleStart(this Disc disc, float to)
        {
            return TweenAngleStart(disc, disc.AngRadiansStart * Mathf.Rad2Deg, to);
        }

        /// <summary>
        /// range.x and range.y are both in degrees.
        /// </summary>
        public static LTDescr TweenAngleStart(this Disc disc, Vector2 range)
        {
            return TweenAngleStart(disc, range.x, range.y);
        }

        /// <summary>
        /// Every update converts back to radians before assigning. For example, from 90 to 180,
        /// when v is 135 AngRadiansStart becomes 135 × Deg2Rad, about 2.356.
        /// </summary>
        public static LTDescr TweenAngleStart(this Disc disc, float from, float to)
        {
            return LeanTweenExt.Tween(disc, from, to).setOnUpdate(v => disc.AngRadiansStart = v * Mathf.Deg2Rad);
        }

        /// <summary>
        /// Mirrors TweenAngleStart for the end angle, including the degree and radian conversion.
        /// </summary>
        public static LTDescr TweenAngleEnd(this Disc disc, float to)
        {
            return TweenAngleEnd(disc, disc.AngRadiansEnd * Mathf.Rad2Deg, to);
        }

        public static LTDescr TweenAngleEnd(this Disc disc, Vector2 range)
        {
            return TweenAngleEnd(disc, range.x, range.y);
        }

        public static LTDescr TweenAngleEnd(this Disc disc, float from, float to)
        {
            return LeanTweenExt.Tween(disc, from, to).setOnUpdate(v => disc.AngRadiansEnd = v * Mathf.Deg2Rad);
        }

        #endregion
        
        #region Rectangle

        /// <summary>
        /// Animates only the start fill colour from its current value. TweenFillEnd does the same
        /// for the end colour, and because each returns its own tween, both can run at once.
        /// </summary>
        public static LTDescr TweenFillStart(this Rectangle rectangle, Color toColor)
        {
            return LeanTweenExt.Tween(rectangle, rectangle.FillColorStart, toColor)
                .setOnUpdate(c => rectangle.FillColorStart = c);
        }

        public static LTDescr TweenFillEnd(this Rectangle rectangle, Color toColor)
        {
            return LeanTweenExt.Tween(rectangle, rectangle.FillColorEnd, toColor)
                .setOnUpdate(c => rectangle.FillColorEnd = c);
        }

        public static LTDescr TweenThick(this Rectangle rectangle, float to)
        {
            return LeanTweenExt.Tween(rectangle, rectangle.Thickness, to).setOnUpdate(v => rectangle.Thickness = v);
        }

        public static LTDescr TweenThick(this Rectangle rectangle, Vector2 range)
        {
            return LeanTweenExt.Tween(rectangle, range.x, range.y).setOnUpdate(v => rectangle.Thickness = v);
        }

        /// <summary>
        /// CornerRadius is tweened as a single float.
        /// </summary>
        public static LTDescr TweenRadius(this Rectangle rectangle, float to)
        {
            return LeanTweenExt.Tween(rectangle, rectangle.CornerRadius, to).setOnUpdate(v => rectangle.CornerRadius = v);
        }

        public static LTDescr TweenRadius(this Rectangle rectangle, Vector2 range)
        {
            return LeanTweenExt.Tween(rectangle, range.x, range.y).setOnUpdate(v => rectangle.CornerRadius = v);
        }

        /// <summary>
        /// Width and height are separate tweens, so resizing on both axes needs both calls.
        /// </summary>
        public static LTDescr TweenWidth(this Rectangle rectangle, float to)
        {
            return LeanTweenExt.Tween(rectangle, rectangle.Width, to).setOnUpdate(v => rectangle.Width = v);
        }

        public static LTDescr TweenWidth(this Rectangle rectangle, Vector2 range)
        {
            return LeanTweenExt.Tween(rectangle, range.x, range.y).setOnUpdate(v => rectangle.Width = v);
        }

        public static LTDescr TweenHeight(this Rectangle rectangle, float to)
        {
            return LeanTweenExt.Tween(rectangle, rectangle.Height, to).setOnUpdate(v => rectangle.Height = v);
        }

        public static LTDescr TweenHeight(this Rectangle rectangle, Vector2 range)
        {
            return LeanTweenExt.Tween(rectangle, range.x, range.y).setOnUpdate(v => rectangle.Height = v);
        }

        #endregion

        #region Sphere

        /// <summary>
        /// Sphere, Torus and Cone below follow the same pattern: from the current value to a
        /// target, or from range.x to range.y.
        /// </summary>
        public static LTDescr TweenRadius(this Sphere sphere, float to)
        {
            return LeanTweenExt.Tween(sphere, sphere.Radius, to).setOnUpdate(v => sphere.Radius = v);
        }

        public static LTDescr TweenRadius(this Sphere sphere, Vector2 range)
        {
            return LeanTweenExt.Tween(sphere, range.x, range.y).setOnUpdate(v => sphere.Radius = v);
        }

        #endregion
        
        #region Torus

        /// <summary>
        /// Torus thickness and radius are independent properties, each with its own tween.
        /// </summary>
        public static LTDescr TweenThick(this Torus torus, float to)
        {
            return LeanTweenExt.Tween(torus, torus.Thickness, to).setOnUpdate(v => torus.Thickness = v);
        }

        public static LTDescr TweenThick(this Torus torus, Vector2 range)
        {
            return LeanTweenExt.Tween(torus, range.x, range.y).setOnUpdate(v => torus.Thickness = v);
        }

        public static LTDescr TweenRadius(this Torus torus, float to)
        {
            return LeanTweenExt.Tween(torus, torus.Radius, to).setOnUpdate(v => torus.Radius = v);
        }

        public static LTDescr TweenRadius(this Torus torus, Vector2 range)
        {
            return LeanTweenExt.Tween(torus, range.x, range.y).setOnUpdate(v => torus.Radius = v);
        }

        #endregion

        #region Cone

        public static LTDescr TweenRadius(this Cone cone, float to)
        {
            return LeanTweenExt.Tween(cone, cone.Radius, to).setOnUpdate(v => cone.Radius = v);
        }

        public static LTDescr TweenRadius(this Cone cone, Vector2 range)
        {
            return LeanTweenExt.Tween(cone, range.x, range.y).setOnUpdate(v => cone.Radius = v);
        }

        /// <summary>
        /// Cone length follows the same pattern as its radius.
        /// </summary>
        public static LTDescr TweenLength(this Cone cone, float to)
        {
            return LeanTweenExt.Tween(cone, cone.Length, to).setOnUpdate(v => cone.Length = v);
        }

        public static LTDescr TweenLength(this Cone cone, Vector2 range)
        {
            return LeanTweenExt.Tween(cone, range.x, range.y).setOnUpdate(v => cone.Length = v);
        }

        #endregion
    }
}

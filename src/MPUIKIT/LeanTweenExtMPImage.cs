/*
 * Adds LeanTween extension methods to MPImage and MPImageBasic that animate colour, fill, gradient
 * and shape parameters such as corner radius, stroke, outline, tip size, inset and side count.
 * Most methods pass the current value and a target to LeanTweenExt.Tween, and an update callback
 * writes each interpolated value back to the image. The colour and fill methods instead call
 * LeanTween.value on the image's GameObject with a fixed one-second duration. Values held inside
 * MPImage's per-shape settings (Triangle, Rectangle, NStarPolygon and the like) are read once and
 * assigned back whole on each update. Each Vector2 overload uses x as start and y as end: it calls
 * the single-target version and then replaces the start.
 */
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace MPUIKIT
{
	public static class LeanTweenExtMPImage
	{
        #region Gradient

        /// <summary>
        /// Animates the gradient's start colour and then its end colour as two steps of one LTSeq,
        /// so the end colour only begins moving after the start tween finishes. Both callbacks edit
        /// the same captured GradientEffect and assign it to img.GradientEffect on every update, so
        /// the change goes through the property setter. The from colours are read once, when the
        /// sequence is built.
        /// </summary>
        public static LTSeq TweenGradient(this MPImage img, Gradient to)
		{
			GradientEffect gradient = img.GradientEffect;
			Color fromStart = GameUtil.GetStart(gradient.Gradient);
			Color fromEnd = GameUtil.GetEnd(gradient.Gradient);
			Color toStart = GameUtil.GetStart(to);
			Color toEnd = GameUtil.GetEnd(to);
			LTSeq seq = LeanTween.sequence();
			seq.append(LeanTweenExt.Tween(img, fromStart, toStart).setOnUpdate(c =>
			{
				GameUtil.SetStart(gradient.Gradient, c);
				img.GradientEffect = gradient;
			}));
			seq.append(LeanTweenExt.Tween(img, fromEnd, toEnd).setOnUpdate(c =>
			{
				GameUtil.SetEnd(gradient.Gradient, c);
				img.GradientEffect = gradient;
			}));
			return seq;
		}

		#endregion
        
        #region ImageBasic

        /// <summary>
        /// Animates only the outline colour, starting from its value at call time; the float
        /// overload of TweenOutline further down animates outline width instead.
        /// </summary>
        public static LTDescr TweenOutline(this MPImageBasic img, Color to)
        {
            return LeanTweenExt.Tween(img, img.OutlineColor, to).setOnUpdate(v => img.OutlineColor = v);
        }

        /// <summary>
        /// Keeps the current RGB and tweens the whole colour through TweenColor, so the run lasts
        /// one second and holds RGB at the values read here, overwriting RGB changes made elsewhere
        /// during the tween.
        /// </summary>
        public static LTDescr TweenAlpha(this MPImageBasic img, float to)
        {
            var color = img.color;
            color.a = to;
            return TweenColor(img, color);
        }

        /// <summary>
        /// Range form: range.y is the target alpha and setFromAlpha replaces the start alpha with
        /// range.x, so (0, 1) fades in from fully transparent.
        /// </summary>
        public static LTDescr TweenAlpha(this MPImageBasic img, Vector2 range)
        {
            return TweenAlpha(img, range.y).setFromAlpha(range.x);
        }
        #endregion

        #region WithoutInspector
        
        /// <summary>
        /// Same outline colour tween as the MPImageBasic overload, for MPImage.
        /// </summary>
        public static LTDescr TweenOutline(this MPImage img, Color to)
        {
            return LeanTweenExt.Tween(img, img.OutlineColor, to).setOnUpdate(v => img.OutlineColor = v);
        }
        
        public static LTDescr TweenAlpha(this MPImage img, float to)
        {
            var color = img.color;
            color.a = to;
            return TweenColor(img, color);
        }

        public static LTDescr TweenAlpha(this MPImage img, Vector2 range)
        {
            return TweenAlpha(img, range.y).setFromAlpha(range.x);
        }
        
        /// <summary>
        /// Picks the property from img.Shape. Triangle and rectangle radii are Vector4s, so the
        /// tween starts from the x component only and writes one value to all four corners. For
        /// example, corners (4, 8, 8, 8) tweened to 10 start at 4, and the first update sets every
        /// corner to about 4. NStarPolygon uses a single float. Any other shape returns null, so
        /// callers chaining onto the result must check it first.
        /// </summary>
        public static LTDescr TweenCornerRadius(this MPImageBasic img, float to)
        {
            if (img.Shape == DrawShape.Triangle)
            {
                return LeanTweenExt.Tween(img, img.TriangleCornerRadius.x, to).setOnUpdate(v => img.TriangleCornerRadius = v * Vector4.one);
            }

            if (img.Shape == DrawShape.Rectangle)
            {
                return LeanTweenExt.Tween(img, img.RectangleCornerRadius.x, to).setOnUpdate(v => img.RectangleCornerRadius = v * Vector4.one);
            }

            if (img.Shape == DrawShape.NStarPolygon)
            {
                return LeanTweenExt.Tween(img, img.NStarPolygonCornerRadius, to).setOnUpdate(v => img.NStarPolygonCornerRadius = v);
            }

            return null;
        }

        /// <summary>
        /// Calls the float overload with range.y, then setFrom replaces the start with range.x;
        /// this needs the float overload to return a tween, which happens only for Triangle,
        /// Rectangle and NStarPolygon.
        /// </summary>
        public static LTDescr TweenCornerRadius(this MPImageBasic img, Vector2 range)
        {
            return TweenCornerRadius(img, range.y).setFrom(range.x);
        }
        
        /// <summary>
        /// Same per-corner rule as the MPImageBasic overload, but the radius lives inside shape
        /// settings read from the image. Each branch reads the settings once when the tween is
        /// created; each update sets CornerRadius on that copy and assigns the whole copy back to
        /// the image. Pentagon and Hexagon are handled here as well; other shapes give null.
        /// </summary>
        public static LTDescr TweenCornerRadius(this MPImage img, float to)
        {
            if (img.DrawShape == DrawShape.Triangle)
            {
                var shape = img.Triangle;
                return LeanTweenExt.Tween(img, img.Triangle.CornerRadius.x, to).setOnUpdate(v =>
                {
                    shape.CornerRadius = v * Vector4.one;
                    img.Triangle = shape;
                });
            }

            if (img.DrawShape == DrawShape.Rectangle)
            {
                var shape = img.Rectangle;
                return LeanTweenExt.Tween(img, img.Rectangle.CornerRadius.x, to).setOnUpdate(v =>
                {
                    shape.CornerRadius = v * Vector4.one;
                    img.Rectangle = shape;
            });
            }

            if (img.DrawShape == DrawShape.Pentagon)
            {
              var shape = img.Pentagon;
              return LeanTweenExt.Tween(img, img.Pentagon.CornerRadius.x, to).setOnUpdate(v =>
              {
                  shape.CornerRadius = v * Vector4.one;
                  img.Pentagon = shape;
              });
            }
            
            if (img.DrawShape == DrawShape.Hexagon)
            {
              var shape = img.Hexagon;
              return LeanTweenExt.Tween(img, img.Hexagon.CornerRadius.x, to).setOnUpdate(v =>
              {
                  shape.CornerRadius = v * Vector4.one;
                  img.Hexagon = shape;
              });
            }
            
            // NStarPolygon's CornerRadius is a single float, so it is tweened and written directly
            // without the Vector4 spread.
            if (img.DrawShape == DrawShape.NStarPolygon)
            {
                var shape = img.NStarPolygon;
                return LeanTweenExt.Tween(img, img.NStarPolygon.CornerRadius, to).setOnUpdate(v =>
                {
                    shape.CornerRadius = v;
                    img.NStarPolygon = shape;
                });
            }

            return null;
        }

        public static LTDescr TweenCornerRadius(this MPImage img, Vector2 range)
        {
          return TweenCornerRadius(img, range.y).setFrom(range.x);
        }
        
        /// <summary>
        /// Pentagon keeps a single float tip size. Hexagon keeps a Vector2, so it starts from x and
        /// writes the same value to both components. Only these two shapes produce a tween; any
        /// other returns null.
        /// </summary>
        public static LTDescr TweenTipSize(this MPImage image, float to)
        {
            if (image.DrawShape == DrawShape.Pentagon)
            {
                var shape = image.Pentagon;
                return LeanTweenExt.Tween(image, shape.TipSize, to).setOnUpdate(v =>
                {
                    shape.TipSize = v;
                    image.Pentagon = shape;
                });
            }

            if (image.DrawShape == DrawShape.Hexagon)
            {
                var shape = image.Hexagon;
                return LeanTweenExt.Tween(image, shape.TipSize.x, to).setOnUpdate(v =>
                {
                    shape.TipSize = v * Vector2.one;
                    image.Hexagon = shape;
                });
            }

            return null;
        }

        public static LTDescr TweenTipSize(this MPImage img, Vector2 range)
        {
            return TweenTipSize(img, range.y).setFrom(range.x);
        }
        
        /// <summary>
        /// Same shape split as TweenTipSize, applied to the tip radius: a float for Pentagon, the x
        /// of a Vector2 spread to both components for Hexagon, and null otherwise.
        /// </summary>
        public static LTDescr TweenTipRadius(this MPImage image, float to)
        {
            if (image.DrawShape == DrawShape.Pentagon)
            {
                var shape = image.Pentagon;
                return LeanTweenExt.Tween(image, shape.TipRadius, to).setOnUpdate(v =>
                {
                    shape.TipRadius = v;
                    image.Pentagon = shape;
                });
            }

            if (image.DrawShape == DrawShape.Hexagon)
            {
                var shape = image.Hexagon;
                return LeanTweenExt.Tween(image, shape.TipRadius.x, to).setOnUpdate(v =>
                {
                    shape.TipRadius = v * Vector2.one;
                    image.Hexagon = shape;
                });
            }

            return null;
        }
        
        public static LTDescr TweenTipRadius(this MPImage img, Vector2 range)
        {
            return TweenTipRadius(img, range.y).setFrom(range.x);
        }

        /// <summary>
        /// 这个方法比较特殊，是无组件上下文中的向量tween，所以不用Set方法调用直接修改参数，必须写入image中
        /// 因此，其他大部分方法都可以类似这样调用，以安全地更改物体参数
        /// </summary>
        public static LTDescr TweenOffset(this MPImage image, Vector2 to)
        {
            // Reads the NStarPolygon settings whatever the current DrawShape is, and tweens the
            // Vector2 offset as a whole from its value at call time.
            var shape = image.NStarPolygon;
            return LeanTweenExt.Tween(image, shape.Offset, to).setOnUpdate(v =>
            {
                shape.Offset = v;
                image.NStarPolygon = shape;
            });
        }

        /// <summary>
        /// The MPImageBasic properties tweened below are flat setters, so each callback assigns
        /// directly with no copy and write-back.
        /// </summary>
        public static LTDescr TweenStroke(this MPImageBasic img, float to)
        {
            return LeanTweenExt.Tween(img, img.StrokeWidth, to).setOnUpdate(v => img.StrokeWidth = v);
        }
        
        public static LTDescr TweenStroke(this MPImageBasic img, Vector2 range)
        {
            return TweenStroke(img, range.y).setFrom(range.x);
        }
        
        public static LTDescr TweenFallOff(this MPImageBasic img, float to)
        {
            return LeanTweenExt.Tween(img, img.FallOffDistance, to).setOnUpdate(v => img.FallOffDistance = v);
        }
        
        public static LTDescr TweenFallOff(this MPImageBasic img, Vector2 range)
        {
            return TweenFallOff(img, range.y).setFrom(range.x);
        }
        
        public static LTDescr TweenOutline(this MPImageBasic img, float to)
        {
            return LeanTweenExt.Tween(img, img.OutlineWidth, to).setOnUpdate(v => img.OutlineWidth = v);
        }

        public static LTDescr TweenOutline(this MPImageBasic img, Vector2 range)
        {
            return TweenOutline(img, range.y).setFrom(range.x);
        }
        
        /// <summary>
        /// ShapeRotation is interpolated as a plain float with no wrapping, so a range of (350, 10)
        /// passes through 180 on the way.
        /// </summary>
        public static LTDescr TweenRotation(this MPImageBasic img, float to)
        {
            return LeanTweenExt.Tween(img, img.ShapeRotation, to).setOnUpdate(v => img.ShapeRotation = v);
        }
        
        public static LTDescr TweenRotation(this MPImageBasic img, Vector2 range)
        {
            return TweenRotation(img, range.y).setFrom(range.x);
        }
        
        /// <summary>
        /// Flat CircleRadius here; the MPImage overload further down reaches the radius through
        /// image.Circle with a copy and write-back.
        /// </summary>
        public static LTDescr TweenRadius(this MPImageBasic img, float to)
        {
            return LeanTweenExt.Tween(img, img.CircleRadius, to).setOnUpdate(v => img.CircleRadius = v);
        }

        public static LTDescr TweenRadius(this MPImageBasic img, Vector2 range)
        {
            return TweenRadius(img, range.y).setFrom(range.x);
 
        }
        
        public static LTDescr TweenInset(this MPImageBasic img, float to)
        {
            return LeanTweenExt.Tween(img, img.NStarPolygonInset, to).setOnUpdate(v => img.NStarPolygonInset = v);
        }
        
        public static LTDescr TweenInset(this MPImageBasic img, Vector2 range)
        {
            return TweenInset(img, range.y).setFrom(range.x);
        }
        
        /// <summary>
        /// NStarPolygonSideCount takes an int, so each interpolated value is truncated. Going from
        /// 3 to 6, an update at 4.9 sets 4, and 6 is set only once the value reaches 6.0.
        /// </summary>
        public static LTDescr TweenSideCount(this MPImageBasic img, float to)
        {
            return LeanTweenExt.Tween(img, img.NStarPolygonSideCount, to).setOnUpdate(v => img.NStarPolygonSideCount = (int)v);
        }
        
        public static LTDescr TweenSideCount(this MPImageBasic img, Vector2 range)
        {
            return TweenSideCount(img, range.y).setFrom(range.x);
        }

        #endregion

        #region WithInspector

        /// <summary>
        /// Stroke, falloff, outline width and rotation on MPImage are top-level properties and are
        /// assigned directly; radius, side count and inset below go through the Circle or
        /// NStarPolygon settings.
        /// </summary>
        public static LTDescr TweenStroke(this MPImage img, float to)
        {
            return LeanTweenExt.Tween(img, img.StrokeWidth, to).setOnUpdate(v => img.StrokeWidth = v);
        }

        public static LTDescr TweenStroke(this MPImage img, Vector2 range)
        {
            return TweenStroke(img, range.y).setFrom(range.x);
        }

        public static LTDescr TweenFallOff(this MPImage img, float to)
        {
            return LeanTweenExt.Tween(img, img.FalloffDistance, to).setOnUpdate(v => img.FalloffDistance = v);
        }
        
        public static LTDescr TweenFallOff(this MPImage img, Vector2 range)
        {
            return TweenFallOff(img, range.y).setFrom(range.x);
        }
        
        public static LTDescr TweenOutline(this MPImage img, float to)
        {
            return LeanTweenExt.Tween(img, img.OutlineWidth, to).setOnUpdate(v => img.OutlineWidth = v);
        }

        public static LTDescr TweenOutline(this MPImage img, Vector2 range)
        {
            return TweenOutline(img, range.y).setFrom(range.x);
        }
        
        public static LTDescr TweenRotation(this MPImage img, float to)
        {
            return LeanTweenExt.Tween(img, img.ShapeRotation, to).setOnUpdate(v => img.ShapeRotation = v);
        }
        
        public static LTDescr TweenRotation(this MPImage img, Vector2 range)
        {
            return TweenRotation(img, range.y).setFrom(range.x);
        }
        
        /// <summary>
        /// Reads the Circle settings once and writes them back whole on each update, the same
        /// pattern as the corner radius tweens.
        /// </summary>
        public static LTDescr TweenRadius(this MPImage image, float to)
        {
            var shape = image.Circle;
            return LeanTweenExt.Tween(image, shape.Radius, to).setOnUpdate(v =>
            {
                shape.Radius = v;
                image.Circle = shape;
            });
        }

        public static LTDescr TweenRadius(this MPImage image, Vector2 range)
        {
            return TweenRadius(image, range.y).setFrom(range.x);
        }

        /// <summary>
        /// Passes the stored SideCount directly to the tween, with no truncation, unlike the
        /// MPImageBasic version.
        /// </summary>
        public static LTDescr TweenSideCount(this MPImage image, float to)
        {
            var shape = image.NStarPolygon;
            return LeanTweenExt.Tween(image, shape.SideCount, to).setOnUpdate(v =>
            {
                shape.SideCount = v;
                image.NStarPolygon = shape;
            });
        }
        
        public static LTDescr TweenSideCount(this MPImage image, Vector2 range)
        {
            return TweenSideCount(image, range.y).setFrom(range.x);
        }
        
        public static LTDescr TweenInset(this MPImage image, float to)
        {
            var shape = image.NStarPolygon;
            // Like TweenOffset and TweenSideCount, this always targets the NStarPolygon settings,
            // whatever the current DrawShape.
            return LeanTweenExt.Tween(image, shape.Inset, to).setOnUpdate(v =>
            {
                shape.Inset = v;
                image.NStarPolygon = shape;
            });
        }
        
        public static LTDescr TweenInset(this MPImage image, Vector2 range)
        {
            return TweenInset(image, range.y).setFrom(range.x);
        }

        #endregion
        
        #region Image

        /// <summary>
        /// Unlike most methods here, the colour and fill tweens call LeanTween.value directly on
        /// the image's GameObject with a fixed one-second duration.
        /// </summary>
        public static LTDescr TweenColor(this MPImage img, Color to)
        {
            return LeanTween.value(img.gameObject, img.color, to, 1f).setOnUpdate(v => img.color = v);
        }

        public static LTDescr TweenColor(this MPImageBasic img, Color to)
        {
            return LeanTween.value(img.gameObject, img.color, to, 1f).setOnUpdate(v => img.color = v);
        }
        
        /// <summary>
        /// The range form starts at range.x itself rather than calling the float overload and
        /// replacing the start; for example, (0, 1) fills fillAmount from empty to full.
        /// </summary>
        public static LTDescr TweenFill(this MPImage img, Vector2 range)
        {
            return LeanTween.value(img.gameObject, range.x, range.y, 1f).setOnUpdate(v => img.fillAmount = v);
        }

        public static LTDescr TweenFill(this MPImageBasic img, Vector2 range)
        {
            return LeanTween.value(img.gameObject, range.x, range.y, 1f).setOnUpdate(v => img.fillAmount = v);
        }

        /// <summary>
        /// Starts from the fillAmount read at call time.
        /// </summary>
        public static LTDescr TweenFill(this MPImage img, float toValue)
        {
            return LeanTween.value(img.gameObject, img.fillAmount, toValue, 1f).setOnUpdate(v => img.fillAmount = v);
        }

        public static LTDescr TweenFill(this MPImageBasic img, float toValue)
        {
            return LeanTween.value(img.gameObject, img.fillAmount, toValue, 1f).setOnUpdate(v => img.fillAmount = v);
        }
        #endregion
    }
}

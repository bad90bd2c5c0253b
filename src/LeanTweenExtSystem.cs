/*
 * Extension methods that start LeanTween value tweens on material properties, sprite colors,
 * Rigidbody positions and constraint weights, each returning the LTDescr so callers can chain
 * further settings. Most read the current value as the start point, then write every interpolated
 * value back from an update callback. Material tweens are attached to LeanTween.tweenEmpty, while
 * sprite and Rigidbody tweens are attached to the component's GameObject. The position variants
 * compute a world-space target and then hand it to TweenMove, which drives the body through
 * MovePosition.
 */
using UnityEngine;

public static class LeanTweenExtSystem
{
    /// <summary>
    /// 材质球属性渐变 ===========================================================
    /// </summary>
    #region 材质球属性渐变

    public static LTDescr TweenColor(this Material _mat, Color to)
    {
        // The start color is sampled once, when the method is called, and each update overwrites
        // any other change made to the material meanwhile. The tween is tied to
        // LeanTween.tweenEmpty rather than to a renderer using the material, and it is created
        // with a 1-second duration.
        var from = _mat.color;

        return LeanTween.value(LeanTween.tweenEmpty, from, to, 1f).setOnUpdate((Color v) =>
        {
            _mat.color = v;
        });
    }
    public static LTDescr TweenColor(this Material _mat, string property, Color to)
    {
        // Works like the overload above, but on a named color property, so the material must have
        // that property for GetColor and SetColor to read and write it.
        var from = _mat.GetColor(property);

        return LeanTween.value(LeanTween.tweenEmpty, from, to, 1f).setOnUpdate((Color v) =>
        {
            _mat.SetColor(property, v);
        });
    }

    public static LTDescr TweenAlpha(this Material _mat, float to)
    {
        var from = _mat.color;
        // Only alpha differs between the two endpoints, so RGB stays put: from (1,0,0,0.2) with to
        // = 0.8, the tween runs toward (1,0,0,0.8).
        var toColor = from;
        toColor.a = to;

        return LeanTween.value(LeanTween.tweenEmpty, from, toColor, 1f).setOnUpdate((Color v) =>
        {
            _mat.color = v;
        });
    }
    public static LTDescr TweenAlpha(this Material _mat, Vector2 range)
    {
        // The tween is first built toward range.y, and range.x is then passed to setFromAlpha on
        // the returned descriptor.
        return _mat.TweenAlpha(range.y).setFromAlpha(range.x);
    }

    public static LTDescr TweenAlpha(this Material _mat, string property, float to)
    {
        var from = _mat.GetColor(property);
        var toColor = from;
        toColor.a = to;

        return LeanTween.value(LeanTween.tweenEmpty, from, toColor, 1f).setOnUpdate((Color v) =>
        {
            _mat.SetColor(property, v);
        });
    }
    public static LTDescr TweenAlpha(this Material _mat, string property, Vector2 range)
    {
        return _mat.TweenAlpha(property, range.y).setFromAlpha(range.x);
    }

    public static LTDescr TweenFloat(this Material _mat, string property, float to)
    {
        // This float overload of LeanTween.value takes no GameObject, unlike the Color and Vector
        // tweens here, which pass tweenEmpty.
        var from = _mat.GetFloat(property);

        return LeanTween.value(from, to, 1f).setOnUpdate((float v) =>
         {
             _mat.SetFloat(property, v);
         });
    }
    public static LTDescr TweenFloat(this Material _mat, string property, Vector2 range)
    {
        // The material's current value is ignored, so the property starts from range.x whatever it
        // held before.
        return LeanTween.value(range.x, range.y, 1f).setOnUpdate((float v) =>
         {
             _mat.SetFloat(property, v);
         });
    }

    public static LTDescr TweenVector(this Material _mat, string property, Vector2 to)
    {
        var from = _mat.GetVector(property);

        // Only x and y are tweened; z and w of the written vector are 0.
        return LeanTween.value(LeanTween.tweenEmpty, (Vector2)from, to, 1f).setOnUpdate((Vector2 v) =>
        {
            _mat.SetVector(property, v);
        });
    }
    public static LTDescr TweenVector(this Material _mat, string property, Vector3 to)
    {
        var from = _mat.GetVector(property);

        // Only x, y and z are tweened; w of the written vector is 0.
        return LeanTween.value(LeanTween.tweenEmpty, (Vector3)from, to, 1f).setOnUpdate((Vector3 v) =>
        {
            _mat.SetVector(property, v);
        });
    }

    /// <summary>
    /// 渐变贴图
    /// </summary>
    public static LTDescr TweenTextureScale(this Material _mat, string property, Vector2 to)
    {
        var from = _mat.GetTextureScale(property);

        return LeanTween.value(LeanTween.tweenEmpty, from, to, 1f).setOnUpdate((Vector2 v) =>
        {
            _mat.SetTextureScale(property, v);
        });
    }
    public static LTDescr TweenTextureOffset(this Material _mat, string property, Vector2 offset)
    {
        var from = _mat.GetTextureOffset(property);

        return LeanTween.value(LeanTween.tweenEmpty, from, offset, 1f).setOnUpdate((Vector2 v) =>
        {
            _mat.SetTextureOffset(property, v);
        });
    }

    public static LTDescr TweenTextureScale(this Material _mat, Vector2 to)
    {
        // Uses the _BaseMap texture property name for both scale and offset.
        return _mat.TweenTextureScale("_BaseMap", to);
    }
    public static LTDescr TweenTextureOffset(this Material _mat, Vector2 offset)
    {
        return _mat.TweenTextureOffset("_BaseMap", offset);
    }

    #endregion

    /// <summary>
    /// Sprite属性渐变 ===================================================================
    /// </summary>
    #region Sprite属性渐变

    public static LTDescr TweenColor(this SpriteRenderer sprite, Color toColor)
    {
        // Attached to the sprite's GameObject, so cancelling tweens on that object also stops this
        // one; the start color is read only once, at call time.
        return LeanTween.value(sprite.gameObject, sprite.color, toColor, 1f).setOnUpdate((Color v) =>
        {
            sprite.color = v;
        });
    }

    public static LTDescr TweenAlpha(this SpriteRenderer sprite, float to)
    {
        var color = sprite.color;
        // Keeps the current RGB and changes only alpha, then reuses TweenColor.
        color.a = to;

        return sprite.TweenColor(color);
    }

    #endregion

    /// <summary>
    /// 刚体组件移动 ===================================================================
    /// </summary>
    #region 刚体组件移动

    public static LTDescr TweenMove(this Rigidbody rgBody, Vector3 to)
    {
        var from = rgBody.position;
        // The tween starts from the Rigidbody position, while the X/Y/Z and By variants build
        // their targets from transform.position.

        return LeanTween.value(rgBody.transform.gameObject, from, to, 1f).setOnUpdate((Vector3 v) =>
        {
            // MovePosition takes effect at the next physics step, so each frame hands on the tweened
            // point itself, not a step from rgBody.position.
            rgBody.MovePosition(v);
        });
    }

    public static LTDescr TweenMoveX(this Rigidbody rgBody, float to)
    {
        var to_pos = rgBody.transform.position.SetX(to);

        return rgBody.TweenMove(to_pos);
    }
    public static LTDescr TweenMoveY(this Rigidbody rgBody, float to)
    {
        var to_pos = rgBody.transform.position.SetY(to);

        return rgBody.TweenMove(to_pos);
    }
    public static LTDescr TweenMoveZ(this Rigidbody rgBody, float to)
    {
        var to_pos = rgBody.transform.position.SetZ(to);

        return rgBody.TweenMove(to_pos);
    }

    public static LTDescr TracingTo(this Transform transform, Transform target)
    {
        return Tracing.To(transform, target);
    }

    #region 偏移

    public static LTDescr TweenPosBy(this Rigidbody rgBody, Vector3 offset)
    {
        // The offset is in world axes and is added to transform.position: at (1,2,3), an offset of
        // (0,5,0) targets (1,7,3).
        var to_pos = rgBody.transform.position + offset;

        return rgBody.TweenMove(to_pos);
    }

    public static LTDescr TweenPosByX(this Rigidbody rgBody, float offset)
    {
        // Builds a single-axis world offset and defers to TweenPosBy.
        return rgBody.TweenPosBy(new Vector3(offset, 0, 0));
    }
    public static LTDescr TweenPosByY(this Rigidbody rgBody, float offset)
    {
        return rgBody.TweenPosBy(new Vector3(0, offset, 0));
    }
    public static LTDescr TweenPosByZ(this Rigidbody rgBody, float offset)
    {
        return rgBody.TweenPosBy(new Vector3(0, 0, offset));
    }

    public static LTDescr TweenLocalPosBy(this Rigidbody rgBody, Vector3 to)
    {
        /// 逆推世界坐标矩阵
        var _tr = rgBody.transform;
        // Rebuilds the object's world position and rotation with unit scale, so the offset follows
        // the object's local axes but ignores its scale. For example, at the origin facing +X with
        // up +Y, a local offset of (0,0,2) becomes the world target (2,0,0).
        var matrix = Matrix4x4.TRS(_tr.position, Quaternion.LookRotation(_tr.forward, _tr.up), Vector3.one);

        var to_pos = matrix.MultiplyPoint3x4(to);

        return rgBody.TweenMove(to_pos);
    }

    public static LTDescr TweenLocalPosByX(this Rigidbody rgBody, float offset)
    {
        // The offset runs along the body's own right axis, converted the same way as in
        // TweenLocalPosBy.
        return rgBody.TweenLocalPosBy(new Vector3(offset, 0, 0));
    }
    public static LTDescr TweenLocalPosByY(this Rigidbody rgBody, float offset)
    {
        return rgBody.TweenLocalPosBy(new Vector3(0, offset, 0));
    }
    public static LTDescr TweenLocalPosByZ(this Rigidbody rgBody, float offset)
    {
        return rgBody.TweenLocalPosBy(new Vector3(0, 0, offset));
    }

    #endregion

    #endregion


    /// <summary>
    /// UnityEngine常用component的权重属性 ==================================================================
    /// </summary>

    public static LTDescr TweenWeight(this UnityEngine.Animations.ParentConstraint parentConstraint, float to)
    {
        // The starting weight is read now, and each update writes the tweened value straight back
        // to the constraint's weight.
        var from = parentConstraint.weight;

        return LeanTweenExt.Tween(parentConstraint.gameObject, from, to)
            .setOnUpdate((float v) =>
            {
                parentConstraint.weight = v;
            });
    }

    public static LTDescr TweenWeight(this UnityEngine.Animations.PositionConstraint positionConstraint, float to)
    {
        var from = positionConstraint.weight;

        return LeanTweenExt.Tween(positionConstraint.gameObject, from, to)
            .setOnUpdate((float v) =>
            {
                positionConstraint.weight = v;
            });
    }

}

using UnityEngine;

/// <summary>
/// Shared tween helpers: every Tween runs for 1 second and is owned by the target's GameObject.
/// </summary>
public static class LeanTweenExt
{
    public static LTDescr Tween(GameObject target, float from, float to)
    {
        return LeanTween.value(target, from, to, 1f);
    }

    public static LTDescr Tween(Component target, float from, float to)
    {
        return Tween(target.gameObject, from, to);
    }

    public static LTDescr Tween(Component target, Color from, Color to)
    {
        return LeanTween.value(target.gameObject, from, to, 1f);
    }

    public static LTDescr Tween(Component target, Vector2 from, Vector2 to)
    {
        return LeanTween.value(target.gameObject, from, to, 1f);
    }

    public static LTDescr TweenScale(Transform transform, Vector3 to, float time)
    {
        return LeanTween.value(transform.gameObject, transform.localScale, to, time).setOnUpdate((Vector3 v) =>
        {
            transform.localScale = v;
        });
    }

    /// <summary>
    /// Sets the starting alpha of a colour tween, keeping its starting RGB.
    /// </summary>
    public static LTDescr setFromAlpha(this LTDescr ltDescr, float alpha)
    {
        ltDescr.from.w = alpha;
        return ltDescr;
    }
}

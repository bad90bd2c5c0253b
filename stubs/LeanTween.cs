// Stand-in for LeanTween, the tween engine, which no registry serves: value tweens that really
// interpolate, linearly, one value of up to four components (x, y, z, w; a Color's r, g, b, a), with
// the members this library calls. As in LeanTween, an update runs only when it takes the kind of
// value the tween was made with. The caller is the engine: it sets Time.deltaTime and calls
// LeanTween.update() once a frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    linear,
    easeInSine, easeOutSine, easeInOutSine,
    easeInQuad, easeOutQuad, easeInOutQuad,
    easeInCubic, easeOutCubic, easeInOutCubic,
    easeInQuart, easeOutQuart, easeInOutQuart,
    easeInQuint, easeOutQuint, easeInOutQuint,
    easeInExpo, easeOutExpo, easeInOutExpo,
    easeInCirc, easeOutCirc, easeInOutCirc,
    easeInBounce, easeOutBounce, easeInOutBounce,
    easeInBack, easeOutBack, easeInOutBack,
}

public static class LeanTween
{
    private static readonly List<LTDescr> tweens = new List<LTDescr>();

    /// <summary>
    /// An object tied to no scene object, to own tweens that nothing else owns.
    /// </summary>
    public static GameObject tweenEmpty = new GameObject();

    public static LTDescr value(float from, float to, float time) => value(tweenEmpty, from, to, time);

    public static LTDescr value(GameObject gameObject, float from, float to, float time) =>
        Add(typeof(float), new Vector4(from, 0, 0, 0), new Vector4(to, 0, 0, 0), time);

    public static LTDescr value(GameObject gameObject, Vector2 from, Vector2 to, float time) =>
        Add(typeof(Vector2), new Vector4(from.x, from.y, 0, 0), new Vector4(to.x, to.y, 0, 0), time);

    public static LTDescr value(GameObject gameObject, Vector3 from, Vector3 to, float time) =>
        Add(typeof(Vector3), new Vector4(from.x, from.y, from.z, 0), new Vector4(to.x, to.y, to.z, 0), time);

    public static LTDescr value(GameObject gameObject, Color from, Color to, float time) =>
        Add(typeof(Color), from, to, time);

    public static LTSeq sequence() => new LTSeq();

    /// <summary>
    /// Runs one frame of every tween made before it, Time.deltaTime seconds long.
    /// </summary>
    public static void update()
    {
        foreach (var tween in tweens.ToArray())
        {
            if (tween.step(Time.deltaTime))
                tweens.Remove(tween);
        }
    }

    private static LTDescr Add(Type type, Vector4 from, Vector4 to, float time)
    {
        var tween = new LTDescr { type = type, from = from, to = to, time = time };
        tweens.Add(tween);
        return tween;
    }
}

public class LTDescr
{
    public float time;
    public Vector4 from;
    internal Vector4 to;
    internal float delay;
    internal Type type;
    private float passed;
    private Action<Vector4> onUpdate;

    public LTDescr setOnUpdate(Action<float> onUpdate) => Set(typeof(float), v => onUpdate(v.x));
    public LTDescr setOnUpdate(Action<Vector2> onUpdate) => Set(typeof(Vector2), v => onUpdate(new Vector2(v.x, v.y)));
    public LTDescr setOnUpdate(Action<Vector3> onUpdate) => Set(typeof(Vector3), v => onUpdate(new Vector3(v.x, v.y, v.z)));
    public LTDescr setOnUpdate(Action<Color> onUpdate) => Set(typeof(Color), v => onUpdate(new Color(v.x, v.y, v.z, v.w)));

    public LTDescr setFrom(float from)
    {
        this.from.x = from;
        return this;
    }

    private LTDescr Set(Type type, Action<Vector4> update)
    {
        if (type == this.type)
            onUpdate = update;
        return this;
    }

    /// <summary>
    /// Advances the tween by one frame; true once it has ended.
    /// </summary>
    internal bool step(float deltaTime)
    {
        passed += deltaTime;
        var t = (passed - delay) / time;
        if (t <= 0)
            return false;

        t = Math.Min(t, 1f);
        onUpdate?.Invoke(t == 1f ? to : new Vector4(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t,
            from.z + (to.z - from.z) * t, from.w + (to.w - from.w) * t));
        return t == 1f;
    }
}

public class LTSeq
{
    private float end;

    /// <summary>
    /// The tween starts when the one appended before it ends.
    /// </summary>
    public LTSeq append(LTDescr tween)
    {
        tween.delay = end;
        end += tween.time;
        return this;
    }
}

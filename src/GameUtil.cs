using UnityEngine;

public static class GameUtil
{
    /// <summary>
    /// The colour, with its alpha, at the gradient's first key.
    /// </summary>
    public static Color GetStart(Gradient gradient)
    {
        var color = gradient.colorKeys[0].color;
        color.a = gradient.alphaKeys[0].alpha;
        return color;
    }

    /// <summary>
    /// The colour, with its alpha, at the gradient's last key.
    /// </summary>
    public static Color GetEnd(Gradient gradient)
    {
        var colorKeys = gradient.colorKeys;
        var alphaKeys = gradient.alphaKeys;
        var color = colorKeys[colorKeys.Length - 1].color;
        color.a = alphaKeys[alphaKeys.Length - 1].alpha;
        return color;
    }

    /// <summary>
    /// Writes the colour, with its alpha, at the gradient's first key.
    /// </summary>
    public static void SetStart(Gradient gradient, Color color)
    {
        SetKey(gradient, color, 0, 0);
    }

    /// <summary>
    /// Writes the colour, with its alpha, at the gradient's last key.
    /// </summary>
    public static void SetEnd(Gradient gradient, Color color)
    {
        SetKey(gradient, color, gradient.colorKeys.Length - 1, gradient.alphaKeys.Length - 1);
    }

    /// <summary>
    /// The gradient hands out copies of its keys, so the edited keys are handed back.
    /// </summary>
    private static void SetKey(Gradient gradient, Color color, int colorIndex, int alphaIndex)
    {
        var colorKeys = gradient.colorKeys;
        var alphaKeys = gradient.alphaKeys;
        colorKeys[colorIndex].color = color;
        alphaKeys[alphaIndex].alpha = color.a;
        gradient.colorKeys = colorKeys;
        gradient.alphaKeys = alphaKeys;
    }

    public static Vector3 SetX(this Vector3 v, float x) => new Vector3(x, v.y, v.z);

    public static Vector3 SetY(this Vector3 v, float y) => new Vector3(v.x, y, v.z);

    public static Vector3 SetZ(this Vector3 v, float z) => new Vector3(v.x, v.y, z);
}

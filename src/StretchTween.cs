public static class StretchTween
{
    /// <summary>
    /// NONE and the single axes stay at 4 or below and the axis pairs above 4, which Is2D relies
    /// on. A pair drives its first axis and lets the second keep the volume.
    /// </summary>
    public enum Axis
    {
        NONE = 0,
        X = 1,
        Y = 2,
        Z = 3,
        XZ = 5,
        ZX = 6,
        XY = 7,
        YX = 8,
        YZ = 9,
        ZY = 10,
    }
}

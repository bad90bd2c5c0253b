/// <summary>
/// Maps an Ease curve family to the matching LeanTween easing type, with one method each for the
/// In, Out and InOut directions. Each method compares the family against the same nine names in
/// order and returns the first match. Any other value falls through to linear, so the three methods
/// handle unmatched input the same way.
/// </summary>
public static class EaseType
{
    /// <summary>
    /// Returns the ease-in variant of the family, for example Ease.Quad gives easeInQuad.
    /// </summary>
    public static LeanTweenType In(Ease ease)
    {
        if (ease == Ease.Sine)
            return LeanTweenType.easeInSine;

        if (ease == Ease.Quad)
            return LeanTweenType.easeInQuad;

        if (ease == Ease.Cubic)
            return LeanTweenType.easeInCubic;

        if (ease == Ease.Quart)
            return LeanTweenType.easeInQuart;

        if (ease == Ease.Quint)
            return LeanTweenType.easeInQuint;

        if (ease == Ease.Expo)
            return LeanTweenType.easeInExpo;

        if (ease == Ease.Circ)
            return LeanTweenType.easeInCirc;

        if (ease == Ease.Bounce)
            return LeanTweenType.easeInBounce;

        if (ease == Ease.Back)
            return LeanTweenType.easeInBack;

        // Any value not among the nine checks above ends here without an error, so it animates at
        // a constant rate.
        return LeanTweenType.linear;
    }

    /// <summary>
    /// Uses the same checks as In but returns the ease-out variant, for example Ease.Bounce gives
    /// easeOutBounce.
    /// </summary>
    public static LeanTweenType Out(Ease ease)
    {
        if (ease == Ease.Sine)
            return LeanTweenType.easeOutSine;

        if (ease == Ease.Quad)
            return LeanTweenType.easeOutQuad;

        if (ease == Ease.Cubic)
            return LeanTweenType.easeOutCubic;

        if (ease == Ease.Quart)
            return LeanTweenType.easeOutQuart;

        if (ease == Ease.Quint)
            return LeanTweenType.easeOutQuint;

        if (ease == Ease.Expo)
            return LeanTweenType.easeOutExpo;

        if (ease == Ease.Circ)
            return LeanTweenType.easeOutCirc;

        if (ease == Ease.Bounce)
            return LeanTweenType.easeOutBounce;

        if (ease == Ease.Back)
            return LeanTweenType.easeOutBack;

        // Unmatched families fall back to linear here too.
        return LeanTweenType.linear;
    }

    /// <summary>
    /// Uses the same nine checks and returns the variant that eases at both ends, for example
    /// Ease.Back gives easeInOutBack.
    /// </summary>
    public static LeanTweenType InOut(Ease ease)
    {
        if (ease == Ease.Sine)
            return LeanTweenType.easeInOutSine;

        if (ease == Ease.Quad)
            return LeanTweenType.easeInOutQuad;

        if (ease == Ease.Cubic)
            return LeanTweenType.easeInOutCubic;

        if (ease == Ease.Quart)
            return LeanTweenType.easeInOutQuart;

        if (ease == Ease.Quint)
            return LeanTweenType.easeInOutQuint;

        if (ease == Ease.Expo)
            return LeanTweenType.easeInOutExpo;

        if (ease == Ease.Circ)
            return LeanTweenType.easeInOutCirc;

        if (ease == Ease.Bounce)
            return LeanTweenType.easeInOutBounce;

        if (ease == Ease.Back)
            return LeanTweenType.easeInOutBack;

        // Falls back to linear, as In and Out do.
        return LeanTweenType.linear;
    }
}

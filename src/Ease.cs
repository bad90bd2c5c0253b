/// <summary>
/// Ease styles that EaseType maps to LeanTween curves; Linear, like any style EaseType does not
/// list, maps to linear.
/// </summary>
public enum Ease
{
    Linear,
    Sine,
    Quad,
    Cubic,
    Quart,
    Quint,
    Expo,
    Circ,
    Bounce,
    Back,
}

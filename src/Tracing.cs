using UnityEngine;

public static class Tracing
{
    /// <summary>
    /// Moves the transform from where it is to where the target is in each frame, so it ends on
    /// the target even when the target moves meanwhile.
    /// </summary>
    public static LTDescr To(Transform transform, Transform target)
    {
        var from = transform.position;

        return LeanTween.value(transform.gameObject, 0f, 1f, 1f).setOnUpdate((float v) =>
        {
            transform.position = Vector3.Lerp(from, target.position, v);
        });
    }
}

/*
 * Color and alpha tweens for TextMesh Pro text, attached to the text's GameObject; the alpha forms
 * keep RGB and feed into TweenColor.
 */
using UnityEngine;
using TMPro;

public static class LeanTweenExtTMPro
{
    public static LTDescr TweenColor(this TMP_Text inputText, Color to)
    {
        return LeanTween.value(inputText.gameObject, inputText.color, to, 1f).setOnUpdate((Color v) =>
        {
            inputText.color = v;
        });
    }

    public static LTDescr TweenAlpha(this TMP_Text inputText, float to)
    {
        var color = inputText.color;
        // Only alpha changes; the RGB endpoints match.
        color.a = to;

        return inputText.TweenColor(color);
    }
    public static LTDescr TweenAlpha(this TMP_Text inputText, Vector2 range)
    {
        return inputText.TweenAlpha(range.y).setFromAlpha(range.x);
    }
}

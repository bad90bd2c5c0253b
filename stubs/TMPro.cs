// Stand-in for TextMeshPro (TMPro), which no registry serves: a text component with the colour
// that this library tweens, and no text rendering.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        public Color color;
    }
}

// Stand-in for MPUIKit (MPUIKIT), the procedural UI image package, which no registry serves: the
// two image components with the settings this library tweens, and no drawing. MPImage's shape
// settings are structs, copied when read, as in the package.
using UnityEngine;
using UnityEngine.UI;

namespace MPUIKIT
{
    public enum DrawShape { None, Circle, Triangle, Rectangle, Pentagon, Hexagon, NStarPolygon }

    public struct GradientEffect
    {
        public Gradient Gradient;
    }

    public struct TriangleShape
    {
        public Vector4 CornerRadius;
    }

    public struct RectangleShape
    {
        public Vector4 CornerRadius;
    }

    public struct PentagonShape
    {
        public Vector4 CornerRadius;
        public float TipSize, TipRadius;
    }

    public struct HexagonShape
    {
        public Vector4 CornerRadius;
        public Vector2 TipSize, TipRadius;
    }

    public struct NStarPolygonShape
    {
        public float CornerRadius, SideCount, Inset;
        public Vector2 Offset;
    }

    public struct CircleShape
    {
        public float Radius;
    }

    public class MPImage : Image
    {
        public DrawShape DrawShape { get; set; }
        public GradientEffect GradientEffect { get; set; }
        public TriangleShape Triangle { get; set; }
        public RectangleShape Rectangle { get; set; }
        public PentagonShape Pentagon { get; set; }
        public HexagonShape Hexagon { get; set; }
        public NStarPolygonShape NStarPolygon { get; set; }
        public CircleShape Circle { get; set; }
        public float StrokeWidth, FalloffDistance, OutlineWidth, ShapeRotation;
        public Color OutlineColor;
    }

    public class MPImageBasic : Image
    {
        public DrawShape Shape;
        public Vector4 TriangleCornerRadius, RectangleCornerRadius;
        public float NStarPolygonCornerRadius, NStarPolygonInset, CircleRadius;
        public int NStarPolygonSideCount;
        public float StrokeWidth, FallOffDistance, OutlineWidth, ShapeRotation;
        public Color OutlineColor;
    }
}

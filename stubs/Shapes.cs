// Stand-in for Shapes, the vector shape drawing package, which no registry serves: the shape
// components with the properties this library tweens, and no drawing. Disc angles are in radians.
using UnityEngine;

namespace Shapes
{
    public class ShapeRenderer : MonoBehaviour
    {
        public Color Color;
    }

    public class Line : ShapeRenderer
    {
        public float DashOffset, Thickness;
    }

    public class Disc : ShapeRenderer
    {
        public float DashOffset, Radius, Thickness, AngRadiansStart, AngRadiansEnd;
    }

    public class Rectangle : ShapeRenderer
    {
        public Color FillColorStart, FillColorEnd;
        public float Thickness, CornerRadius, Width, Height;
    }

    public class Sphere : ShapeRenderer
    {
        public float Radius;
    }

    public class Torus : ShapeRenderer
    {
        public float Thickness, Radius;
    }

    public class Cone : ShapeRenderer
    {
        public float Radius, Length;
    }
}

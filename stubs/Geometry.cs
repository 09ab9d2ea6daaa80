// Stand-in for the CAD host: the geometry values of its API, computed here.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public readonly record struct Point2d(double X, double Y)
    {
        /// <summary>A point from the coordinate array that the host's COM side gives.</summary>
        public Point2d(double[] coordinates) : this(coordinates[0], coordinates[1]) { }
    }

    public readonly record struct Vector2d(double X, double Y);

    public readonly record struct Point3d(double X, double Y, double Z)
    {
        public double DistanceTo(Point3d point)
        {
            return (this - point).Length;
        }

        public static Vector3d operator -(Point3d a, Point3d b)
        {
            return new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }
    }

    public readonly record struct Vector3d(double X, double Y, double Z)
    {
        internal double Length { get { return Math.Sqrt(Dot(this)); } }

        internal double Dot(Vector3d v) { return X * v.X + Y * v.Y + Z * v.Z; }

        internal Vector3d Cross(Vector3d v)
        {
            return new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        }

        internal Vector3d Normal()
        {
            double length = Length;
            return new Vector3d(X / length, Y / length, Z / length);
        }

        /// <summary>
        /// The angle of the vector's projection on the plane, from 0 to 2 pi, counter-clockwise
        /// about the plane's normal from the plane's X axis (the arbitrary-axis rule: world X for
        /// a normal along Z).
        /// </summary>
        public double AngleOnPlane(Plane plane)
        {
            Vector3d normal = plane.Normal.Normal();
            Vector3d reference = Math.Abs(normal.X) < 1.0 / 64 && Math.Abs(normal.Y) < 1.0 / 64
                ? new Vector3d(0, 1, 0) : new Vector3d(0, 0, 1);
            Vector3d xAxis = reference.Cross(normal).Normal();
            Vector3d yAxis = normal.Cross(xAxis);
            double angle = Math.Atan2(Dot(yAxis), Dot(xAxis));
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }
    }

    public readonly record struct Scale3d(double X, double Y, double Z);

    /// <summary>A plane; only its normal takes part in the angles measured on it.</summary>
    public class Plane
    {
        public Plane(Point3d origin, Vector3d normal)
        {
            Normal = normal;
        }

        public Vector3d Normal { get; }
    }

    public class Point3dCollection : List<Point3d>
    {
    }

    public readonly record struct Extents3d(Point3d MinPoint, Point3d MaxPoint);

    public abstract class Curve2d
    {
        public abstract Point2d StartPoint { get; }
        public abstract Point2d EndPoint { get; }
    }

    public class LineSegment2d : Curve2d
    {
        public LineSegment2d(Point2d start, Point2d end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public override Point2d StartPoint { get; }
        public override Point2d EndPoint { get; }
    }

    public abstract class Curve3d
    {
        public abstract Point3d StartPoint { get; }
        public abstract Point3d EndPoint { get; }
    }

    public class LineSegment3d : Curve3d
    {
        public LineSegment3d(Point3d start, Point3d end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public override Point3d StartPoint { get; }
        public override Point3d EndPoint { get; }
    }
}

namespace Autodesk.AutoCAD.Colors
{
    public sealed record Color(byte Red, byte Green, byte Blue);

    public readonly record struct GradientColor(Color Color, float Value);
}

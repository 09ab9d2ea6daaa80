// Stand-in for the CAD host: the drawing entities the plug-in reads. Drawing data is plain
// settable state; what the host would compute (areas, lengths, segment types) is computed here.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Entity : DBObject
    {
        /// <summary>
        /// The extents are stored and settable here, and only Line fills them in. AutoCAD computes
        /// an entity's extents from its geometry and offers no setter.
        /// </summary>
        public Extents3d GeometricExtents { get; set; }

        /// <summary>One of four corner points, as faces, solids and traces give them.</summary>
        internal static Point3d cornerAt(Point3d[] corners, short index)
        {
            if (index < 0 || index >= corners.Length)
                throw new Exception(ErrorStatus.InvalidIndex);
            return corners[index];
        }
    }

    public abstract class Curve : Entity
    {
        /// <summary>
        /// AutoCAD's Curve has no Length property; lengths there come from GetDistanceAtParameter
        /// at EndParam. Here every curve class must supply one.
        /// </summary>
        public abstract double Length { get; }
    }

    public class Line : Curve
    {
        public Line(Point3d startPoint, Point3d endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
            GeometricExtents = new Extents3d(
                new Point3d(Math.Min(startPoint.X, endPoint.X), Math.Min(startPoint.Y, endPoint.Y), Math.Min(startPoint.Z, endPoint.Z)),
                new Point3d(Math.Max(startPoint.X, endPoint.X), Math.Max(startPoint.Y, endPoint.Y), Math.Max(startPoint.Z, endPoint.Z)));
        }

        public Point3d StartPoint { get; }
        public Point3d EndPoint { get; }

        public override double Length { get { return StartPoint.DistanceTo(EndPoint); } }
    }

    public enum SegmentType
    {
        Line,
        Arc,
        Coincident,
        Point,
        Empty,
    }

    /// <summary>A lightweight polyline: 2D vertices, each with a bulge and widths.</summary>
    public class Polyline : Entity
    {
        private readonly List<(Point2d Point, double Bulge, double StartWidth, double EndWidth)> m_vertices =
            new List<(Point2d, double, double, double)>();

        public bool Closed { get; set; }

        public int NumberOfVertices { get { return m_vertices.Count; } }

        public void AddVertexAt(int index, Point2d point, double bulge, double startWidth, double endWidth)
        {
            m_vertices.Insert(index, (point, bulge, startWidth, endWidth));
        }

        public Point2d GetPoint2dAt(int index) { return m_vertices[index].Point; }

        public double GetStartWidthAt(int index) { return m_vertices[index].StartWidth; }

        public double GetEndWidthAt(int index) { return m_vertices[index].EndWidth; }

        /// <summary>The kind of the segment that starts at the vertex.</summary>
        public SegmentType GetSegmentType(int index)
        {
            var vertex = m_vertices[index];
            if (m_vertices.Count == 1)
                return SegmentType.Point;
            if (index == m_vertices.Count - 1 && !Closed)
                return SegmentType.Empty;
            if (vertex.Point == m_vertices[(index + 1) % m_vertices.Count].Point)
                return SegmentType.Coincident;
            return vertex.Bulge != 0.0 ? SegmentType.Arc : SegmentType.Line;
        }
    }

    public class Vertex2d : Entity
    {
        public Vertex2d(Point3d position) { Position = position; }

        public Point3d Position { get; }
    }

    /// <summary>A 2D polyline; enumerating it gives its vertex objects in order.</summary>
    public class Polyline2d : Entity, IEnumerable
    {
        private readonly List<Vertex2d> m_vertices = new List<Vertex2d>();

        public Polyline2d() { }

        public Polyline2d(Point3dCollection vertices)
        {
            m_vertices.AddRange(vertices.ConvertAll(point => new Vertex2d(point)));
        }

        /// <summary>
        /// This yields the Vertex2d objects themselves; AutoCAD's Polyline2d yields the vertices'
        /// ObjectIds, which are then opened in a transaction.
        /// </summary>
        public IEnumerator GetEnumerator() { return m_vertices.GetEnumerator(); }
    }

    public enum Poly3dType
    {
        SimplePoly,
    }

    public class PolylineVertex3d : Entity
    {
        public PolylineVertex3d(Point3d position) { Position = position; }

        public Point3d Position { get; }
    }

    /// <summary>A 3D polyline; enumerating it gives its vertex objects in order.</summary>
    public class Polyline3d : Entity, IEnumerable
    {
        private readonly List<PolylineVertex3d> m_vertices = new List<PolylineVertex3d>();

        public Polyline3d() { }

        public Polyline3d(Poly3dType type, Point3dCollection vertices, bool closed)
        {
            m_vertices.AddRange(vertices.ConvertAll(point => new PolylineVertex3d(point)));
            Closed = closed;
        }

        public bool Closed { get; set; }

        /// <summary>The area of the closed outline through the vertices, which must lie in one plane.</summary>
        public double Area
        {
            get
            {
                double x = 0, y = 0, z = 0;
                for (int i = 0; i < m_vertices.Count; i++)
                {
                    Point3d a = m_vertices[i].Position, b = m_vertices[(i + 1) % m_vertices.Count].Position;
                    x += (a.Y - b.Y) * (a.Z + b.Z);
                    y += (a.Z - b.Z) * (a.X + b.X);
                    z += (a.X - b.X) * (a.Y + b.Y);
                }
                Vector3d normal = new Vector3d(x, y, z);
                if (normal.Length == 0.0)
                    return 0.0;
                Vector3d unit = normal.Normal();
                Point3d origin = new Point3d();
                double offset = unit.Dot(m_vertices[0].Position - origin);
                if (m_vertices.Exists(v => Math.Abs(unit.Dot(v.Position - origin) - offset) > 1e-9))
                    throw new Exception(ErrorStatus.NonPlanarEntity);
                return normal.Length / 2.0;
            }
        }

        /// <summary>
        /// Like Polyline2d, this yields the vertex objects, where AutoCAD yields their ObjectIds.
        /// </summary>
        public IEnumerator GetEnumerator() { return m_vertices.GetEnumerator(); }
    }

    /// <summary>A 3D face with four corners.</summary>
    public class Face : Entity
    {
        private readonly Point3d[] m_corners;

        public Face(Point3d corner0, Point3d corner1, Point3d corner2, Point3d corner3)
        {
            m_corners = new[] { corner0, corner1, corner2, corner3 };
        }

        public Point3d GetVertexAt(short index) { return cornerAt(m_corners, index); }
    }

    /// <summary>A 2D solid with four corners.</summary>
    public class Solid : Entity
    {
        private readonly Point3d[] m_corners;

        public Solid(Point3d corner0, Point3d corner1, Point3d corner2, Point3d corner3)
        {
            m_corners = new[] { corner0, corner1, corner2, corner3 };
            AcadObject = new AcadSolidObject();
        }

        public Point3d GetPointAt(short index) { return cornerAt(m_corners, index); }
    }

    public class Trace : Entity
    {
        private readonly Point3d[] m_corners;

        public Trace(Point3d corner0, Point3d corner1, Point3d corner2, Point3d corner3)
        {
            m_corners = new[] { corner0, corner1, corner2, corner3 };
        }

        public Point3d GetPointAt(short index) { return cornerAt(m_corners, index); }
    }

    public class Hatch : Entity
    {
        private GradientColor[] m_gradientColors = new GradientColor[0];

        public Hatch()
        {
            AcadObject = new AcadHatchObject(this);
        }

        public Point2d Origin { get; set; }

        public float GradientShift { get; set; }

        public void SetGradientColors(params GradientColor[] colors) { m_gradientColors = colors; }

        public GradientColor[] GetGradientColors() { return (GradientColor[])m_gradientColors.Clone(); }
    }

    /// <summary>A helix that winds from its start point about an axis, turns times over its height.</summary>
    public class Helix : Curve
    {
        private readonly Point3d m_axisPoint;

        public Helix(Point3d axisPoint, Vector3d axisVector, Point3d startPoint, double height, double turns)
        {
            m_axisPoint = axisPoint;
            AxisVector = axisVector;
            StartPoint = startPoint;
            Height = height;
            Turns = turns;
        }

        public Vector3d AxisVector { get; }
        public Point3d StartPoint { get; }
        public double Height { get; }
        public double Turns { get; }

        public Point3d GetAxisPoint() { return m_axisPoint; }

        public override double Length
        {
            get
            {
                Vector3d offset = StartPoint - m_axisPoint, axis = AxisVector.Normal();
                double along = offset.Dot(axis);
                double radius = Math.Sqrt(Math.Max(0.0, offset.Dot(offset) - along * along));
                double round = 2 * Math.PI * radius * Turns;
                return Math.Sqrt(round * round + Height * Height);
            }
        }
    }

    /// <summary>A NURBS curve on a clamped uniform knot vector, with the fit points it was drawn through.</summary>
    public class Spline : Curve
    {
        private readonly Point3dCollection m_fitPoints, m_controlPoints;
        private readonly double[] m_weights;
        private readonly int m_degree;

        public Spline(int degree, Point3dCollection controlPoints, double[] weights, Point3dCollection fitPoints)
        {
            m_degree = degree;
            m_controlPoints = controlPoints;
            m_weights = weights;
            m_fitPoints = fitPoints;
        }

        public int NumFitPoints { get { return m_fitPoints.Count; } }
        public int NumControlPoints { get { return m_controlPoints.Count; } }

        public Point3d GetFitPointAt(int index) { return m_fitPoints[index]; }
        public Point3d GetControlPointAt(int index) { return m_controlPoints[index]; }
        public double WeightAt(int index) { return m_weights[index]; }

        /// <summary>Summed over a thousand chords per control point.</summary>
        public override double Length
        {
            get
            {
                int count = m_controlPoints.Count, degree = Math.Min(m_degree, count - 1);
                if (count < 2)
                    return 0.0;
                // Unlike with AutoCAD's Spline constructor, the caller gives no knots. They are
                // derived as clamped uniform after the degree is capped at count minus one: 4
                // control points of degree 3 give 0,0,0,0,1,1,1,1.
                double[] knots = new double[count + degree + 1];
                for (int i = 0; i < knots.Length; i++)
                    knots[i] = Math.Min(1.0, Math.Max(0.0, (double)(i - degree) / (count - degree)));
                int steps = 1000 * count;
                double length = 0.0;
                Point3d previous = pointAt(knots, degree, 0.0);
                for (int step = 1; step <= steps; step++)
                {
                    Point3d point = pointAt(knots, degree, (double)step / steps);
                    length += previous.DistanceTo(point);
                    previous = point;
                }
                return length;
            }
        }

        /// <summary>De Boor's algorithm in homogeneous coordinates.</summary>
        private Point3d pointAt(double[] knots, int degree, double t)
        {
            int span = degree;
            while (span < m_controlPoints.Count - 1 && t >= knots[span + 1])
                span++;
            double[][] d = new double[degree + 1][];
            for (int j = 0; j <= degree; j++)
            {
                Point3d c = m_controlPoints[j + span - degree];
                double w = m_weights[j + span - degree];
                d[j] = new[] { c.X * w, c.Y * w, c.Z * w, w };
            }
            for (int r = 1; r <= degree; r++)
            {
                for (int j = degree; j >= r; j--)
                {
                    double low = knots[j + span - degree], width = knots[j + 1 + span - r] - low;
                    double alpha = width == 0.0 ? 0.0 : (t - low) / width;
                    for (int c = 0; c < 4; c++)
                        d[j][c] = (1 - alpha) * d[j - 1][c] + alpha * d[j][c];
                }
            }
            double[] h = d[degree];
            return new Point3d(h[0] / h[3], h[1] / h[3], h[2] / h[3]);
        }
    }

    /// <summary>
    /// Empty here; AutoCAD's Region also gives its area, perimeter and geometry.
    /// </summary>
    public class Region : Entity
    {
    }

    public class Solid3d : Entity
    {
        public Solid3d()
        {
            AcadObject = new Acad3DSolidObject(this);
        }

        public Point3d Position { get; set; }
    }

    public abstract class Surface : Entity
    {
    }

    public class LoftedSurface : Surface
    {
        public LoftedSurface()
        {
            AcadObject = new AcadLoftedSurfaceObject(this);
        }

        public int NumCrossSections { get; set; }
    }

    public class SweptSurface : Surface
    {
        public SweptSurface()
        {
            AcadObject = new AcadSweptSurfaceObject(this);
        }

        public double ProfileRotation { get; set; }
        public double Twist { get; set; }
        public double Scale { get; set; } = 1.0;
        public bool Bank { get; set; }
    }

    public class ExtrudedSurface : Surface
    {
        public ExtrudedSurface()
        {
            AcadObject = new AcadExtrudedSurfaceObject(this);
        }

        public double TaperAngle { get; set; }
    }

    public class Mline : Entity
    {
        private readonly List<Point3d> m_vertices = new List<Point3d>();

        public void AppendSegment(Point3d point) { m_vertices.Add(point); }

        public int NumberOfVertices { get { return m_vertices.Count; } }

        public Point3d VertexAt(int index) { return m_vertices[index]; }
    }

    public class Leader : Entity
    {
        private readonly List<Point3d> m_vertices = new List<Point3d>();

        public Leader()
        {
            AcadObject = new AcadLeaderObject(this);
        }

        public bool IsSplined { get; set; }
        public bool HasArrowHead { get; set; }

        /// <summary>The arrowhead's number in the host's list of arrowheads.</summary>
        public int ArrowheadType { get; set; }

        public void AppendVertex(Point3d point) { m_vertices.Add(point); }

        public int NumVertices { get { return m_vertices.Count; } }

        public Point3d VertexAt(int index) { return m_vertices[index]; }
    }

    public class PolyFaceMeshVertex : Entity
    {
        public PolyFaceMeshVertex(Point3d position) { Position = position; }

        public Point3d Position { get; }
    }

    /// <summary>A face of a polyface mesh, by the numbers of its vertices.</summary>
    public class FaceRecord : Entity
    {
        private readonly short[] m_vertices;

        /// <summary>
        /// The vertex numbers are stored but cannot be read back here, unlike AutoCAD's FaceRecord,
        /// which gives them through GetVertexAt.
        /// </summary>
        public FaceRecord(short vertex0, short vertex1, short vertex2, short vertex3)
        {
            m_vertices = new[] { vertex0, vertex1, vertex2, vertex3 };
        }
    }

    /// <summary>Enumerating the mesh gives its vertices, then its face records.</summary>
    public class PolyFaceMesh : Entity, IEnumerable
    {
        private readonly List<PolyFaceMeshVertex> m_vertices = new List<PolyFaceMeshVertex>();
        private readonly List<FaceRecord> m_faces = new List<FaceRecord>();

        public void AppendVertex(PolyFaceMeshVertex vertex) { m_vertices.Add(vertex); }

        public void AppendFaceRecord(FaceRecord face) { m_faces.Add(face); }

        /// <summary>
        /// Vertices and face records come as objects here; AutoCAD's mesh yields their ObjectIds.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (PolyFaceMeshVertex vertex in m_vertices)
                yield return vertex;
            foreach (FaceRecord face in m_faces)
                yield return face;
        }
    }

    public class PolygonMeshVertex : Entity
    {
        public PolygonMeshVertex(Point3d position) { Position = position; }

        public Point3d Position { get; }
    }

    public class PolygonMesh : Entity, IEnumerable
    {
        private readonly List<PolygonMeshVertex> m_vertices = new List<PolygonMeshVertex>();

        public void AppendVertex(PolygonMeshVertex vertex) { m_vertices.Add(vertex); }

        /// <summary>
        /// This yields the vertex objects, not the ObjectIds that AutoCAD yields.
        /// </summary>
        public IEnumerator GetEnumerator() { return m_vertices.GetEnumerator(); }
    }
}

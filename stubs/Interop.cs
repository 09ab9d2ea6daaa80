// Stand-in for the CAD host: the COM-side objects of the entities that the plug-in reads through
// DBObject.AcadObject. There is no COM here; each object derives its values from its entity.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AutoCAD.Interop.Common
{
    public interface IAcadObject
    {
    }

    public interface AcadHatch : IAcadObject
    {
        object Origin { get; }
    }

    public interface AcadLeader : IAcadObject
    {
        int Type { get; }
        int ArrowheadType { get; }
    }

    public interface AcadMLeader : IAcadObject
    {
        AttachmentPoint TextJustify { get; }
        double TextRotation { get; }
        double TextWidth { get; }
    }

    public interface Acad3DSolid : IAcadObject
    {
        object Position { get; }
    }

    public interface AcadSolid : IAcadObject
    {
    }

    public interface AcadLoftedSurface : IAcadObject
    {
        int NumCrossSections { get; }
    }

    public interface AcadSweptSurface : IAcadObject
    {
        double ProfileRotation { get; }
        double Twist { get; }
        double Scale { get; }
        bool Bank { get; }
    }

    public interface AcadExtrudedSurface : IAcadObject
    {
        double TaperAngle { get; }
    }
}

namespace Autodesk.AutoCAD.Interop
{
    public sealed class AcadHatchObject : AcadHatch
    {
        private readonly Hatch m_hatch;

        internal AcadHatchObject(Hatch hatch) { m_hatch = hatch; }

        /// <summary>The origin as the coordinate array that COM gives.</summary>
        public object Origin { get { return new[] { m_hatch.Origin.X, m_hatch.Origin.Y }; } }
    }

    public sealed class AcadLeaderObject : AcadLeader
    {
        private readonly Leader m_leader;

        internal AcadLeaderObject(Leader leader) { m_leader = leader; }

        /// <summary>Bit 0 for a spline, bit 1 for an arrow.</summary>
        public int Type { get { return (m_leader.IsSplined ? 1 : 0) | (m_leader.HasArrowHead ? 2 : 0); } }

        public int ArrowheadType { get { return m_leader.ArrowheadType; } }
    }

    public sealed class AcadMLeaderObject : AcadMLeader
    {
        private readonly MLeader m_mleader;

        internal AcadMLeaderObject(MLeader mleader) { m_mleader = mleader; }

        public AttachmentPoint TextJustify { get { return m_mleader.MText.Attachment; } }
        public double TextRotation { get { return m_mleader.MText.Rotation; } }
        public double TextWidth { get { return m_mleader.MText.Width; } }
    }

    public sealed class Acad3DSolidObject : Acad3DSolid
    {
        private readonly Solid3d m_solid;

        internal Acad3DSolidObject(Solid3d solid) { m_solid = solid; }

        public object Position { get { return new[] { m_solid.Position.X, m_solid.Position.Y, m_solid.Position.Z }; } }
    }

    /// <summary>
    /// Holds no entity and exposes no properties, unlike the host's AcadSolid, whose COM object
    /// gives the solid's coordinates, normal and thickness.
    /// </summary>
    public sealed class AcadSolidObject : AcadSolid
    {
        internal AcadSolidObject() { }
    }

    public sealed class AcadLoftedSurfaceObject : AcadLoftedSurface
    {
        private readonly LoftedSurface m_surface;

        internal AcadLoftedSurfaceObject(LoftedSurface surface) { m_surface = surface; }

        public int NumCrossSections { get { return m_surface.NumCrossSections; } }
    }

    public sealed class AcadSweptSurfaceObject : AcadSweptSurface
    {
        private readonly SweptSurface m_surface;

        internal AcadSweptSurfaceObject(SweptSurface surface) { m_surface = surface; }

        public double ProfileRotation { get { return m_surface.ProfileRotation; } }
        public double Twist { get { return m_surface.Twist; } }
        public double Scale { get { return m_surface.Scale; } }
        public bool Bank { get { return m_surface.Bank; } }
    }

    public sealed class AcadExtrudedSurfaceObject : AcadExtrudedSurface
    {
        private readonly ExtrudedSurface m_surface;

        internal AcadExtrudedSurfaceObject(ExtrudedSurface surface) { m_surface = surface; }

        public double TaperAngle { get { return m_surface.TaperAngle; } }
    }
}

/*
 * Wraps an AutoCAD geometry Scale3d so its X, Y and Z can be shown as property values. The
 * RawValue setter keeps the value only when it really is a geometry Scale3d; any other input sets
 * the base class's unsupported flag, and the components then come from the base class instead.
 */
using PM = Autodesk.AutoCADApps.PropertyManagement;
using RTA = Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep
{
    public class Scale3d : XYZTriplet
    {
        protected Autodesk.AutoCAD.Geometry.Scale3d m_scale;

        public Scale3d() { }

        public Scale3d(object scale)
            : base(scale)
        {
            // Runs after the base constructor has seen the same object, so the flag it sets here
            // decides which source X, Y and Z read.
            this.RawValue = scale;
        }

        override public object RawValue
        {
            set
            {
                if (value is Autodesk.AutoCAD.Geometry.Scale3d)
                {
                    m_scale = (Autodesk.AutoCAD.Geometry.Scale3d)value;
                    m_unsupportedScaleRep = false;
                } 
                else
                    m_unsupportedScaleRep = true;
            }
        }

        override public object X
        {
            // The same choice applies to Y and Z: base value when flagged unsupported, otherwise
            // the stored scale's component.
            get { return (m_unsupportedScaleRep? base.X : m_scale.X); }
        }

        override public object Y
        {
            get { return (m_unsupportedScaleRep ? base.Y : m_scale.Y); }
        }

        override public object Z
        {
            get { return (m_unsupportedScaleRep ? base.Z : m_scale.Z); }
        }
    }
}

/*
 * COM-based descriptor for the hatch Origin property, labelled with the
 * StringResourceManager.Origin text.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    internal class HatchOriginPropertyDescriptor : _GCOMPropertyDescriptor<Hatch, AcadHatch>
    {
        public HatchOriginPropertyDescriptor()
            : base("Origin", new LocalizableString(StringResourceManager.Origin))
        {
        }

        protected override object getValueInterop(IAcadObject acadObj)
        {
            // When the interop value arrives as a double array, it is turned into a Point2d; any
            // other value, including null, is returned unchanged.
            object val = base.getValueInterop(acadObj);
            double[] coords = val as double[];
            if (coords != null)
            {
                return new Point2d(coords);
            }
            return val;
        }
    }
}

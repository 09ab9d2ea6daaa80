/*
 * Factory that produces DimensionPropertyProvider instances for layout properties.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class DimensionPropertyProviderFactory : _GPropertyProviderFactory<DimensionPropertyProvider, Dimension>
    {
        public DimensionPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.LAYOUT_PROPERTIES)
        { }

        protected override bool isValid(object obj)
        {
            // Validation goes through the base two-argument isValid with true rather than the
            // one-argument base check.
            return isValid(obj, true);
        }
    }
}

/*
 * Factory that produces HatchPropertyProvider instances for layout properties and keeps the base
 * validity check.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class HatchProviderFactory : _GPropertyProviderFactory<HatchPropertyProvider, Hatch>
    {
        public HatchProviderFactory()
            : base(PropertyCollectionBehaviorType.LAYOUT_PROPERTIES)
        { }
    }
}

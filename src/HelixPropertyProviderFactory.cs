/*
 * Factory that produces HelixPropertyProvider instances for layout properties and keeps the base
 * validity check.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class HelixPropertyProviderFactory : _GPropertyProviderFactory<HelixPropertyProvider, Helix>
    {
        public HelixPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.LAYOUT_PROPERTIES)
        { }
    }
}

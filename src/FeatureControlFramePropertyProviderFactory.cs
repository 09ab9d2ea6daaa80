/*
 * Factory that produces FeatureControlFramePropertyProvider instances for layout properties and
 * keeps the base validity check unchanged.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class FeatureControlFramePropertyProviderFactory : _GPropertyProviderFactory<FeatureControlFramePropertyProvider, FeatureControlFrame>
    {
        public FeatureControlFramePropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.LAYOUT_PROPERTIES)
        { }
    }
}

/*
 * Factory that produces DBTextPropertyProvider instances for layout properties.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class DBTextPropertyProviderFactory : _GPropertyProviderFactory<DBTextPropertyProvider, DBText>
    {
        public DBTextPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.LAYOUT_PROPERTIES)
        { }

        protected override bool isValid(object obj)
        {
            // Routes validation through the base two-argument isValid with true, the same call the
            // dimension factory makes.
            return isValid(obj, true);
        }
    }
}

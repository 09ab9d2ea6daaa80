/*
 * Supplies property providers for TableDataLinkDescriptorValue objects as a dependent collection,
 * through the generic factory and generic provider. isValid adds a check to the base test: the
 * value must wrap a non-null table.
 */
using Autodesk.AutoCADApps;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;


namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class TableDataLinkPropertyProviderFactory : _GPropertyProviderFactory<_GGenericPropertyProvider<TableDataLinkDescriptorValue>, TableDataLinkDescriptorValue>
    {
        public TableDataLinkPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.Dependent)
        {

        }

        protected override bool isValid(object obj)
        {
            if (!base.isValid(obj))
                return false;

            // The base check runs first, so this cast expects a data link wrapper.
            TableDataLinkDescriptorValue val = (TableDataLinkDescriptorValue)obj;
            if (null == val || null == val.Table)
            {
                return false;
            }
            return true;
        }
    }
}

/*
 * Supplies property providers for TableContentDescriptorValue objects as a dependent collection,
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
    public class TableContentPropertyProviderFactory : _GPropertyProviderFactory<_GGenericPropertyProvider<TableContentDescriptorValue>, TableContentDescriptorValue>
    {
        public TableContentPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.Dependent)
        {

        }

        protected override bool isValid(object obj)
        {
            if (!base.isValid(obj))
                return false;

            // The base check runs first, so this cast expects the object to already be a content
            // wrapper.
            TableContentDescriptorValue val = (TableContentDescriptorValue)obj;
            if (null == val || null == val.Table)
            {
                return false;
            }
            return true;
        }
    }
}

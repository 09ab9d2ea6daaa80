/*
 * Registers table properties with the property system. TablePropertyProviderFactory creates
 * TablePropertyProvider instances for Table objects as a primary collection. Each provider uses
 * the TableProperties set and is labeled with the localized "Table.Name" string.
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
    public class TablePropertyProviderFactory : _GPropertyProviderFactory<TablePropertyProvider, Table>
    {
        public TablePropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.Primary)
        {
        }
    }


    public class TablePropertyProvider : _GSimplePropertyProvider<TableProperties, Table>
    {
        public TablePropertyProvider()
            : base()
        {
        }

        /// <summary>
        /// Both objects and the parent provider are passed unchanged to the generic base, which
        /// keeps them.
        /// </summary>
        public TablePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
        }

        protected override string getLocalString() { return StringResourceManager.GetString("Table.Name"); }
    }
}

/*
 * Reports whether a table's break options include AllowManualHeights, as a property named from
 * resources. The descriptor is its own value provider. It returns a boxed bool for tables and null
 * for anything else.
 */
using System.ComponentModel;


using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

using Autodesk.AutoCADApps;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class TableBreakOptionManualHeightsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public TableBreakOptionManualHeightsDescriptor() : base()
        {
            Name = "TableBreakOptionManualHeights";
            DisplayName = StringResourceManager.GetString("Table.ManualHeights");
            Description = DisplayName;
            ValueProvider = this;
        }

        #region IPropertyValueProvider Members
        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(Table)))
            {
                Table table = obj as Table;
                TableBreakOptions options = table.BreakOptions;
                // A mask test, so other flags are ignored. For example, options AllowManualHeights
                // | RepeatTopLabels AND AllowManualHeights gives AllowManualHeights, which is
                // true.
                return (options & TableBreakOptions.AllowManualHeights) == TableBreakOptions.AllowManualHeights;
            }
            return null;
        }
        #endregion
    }
}

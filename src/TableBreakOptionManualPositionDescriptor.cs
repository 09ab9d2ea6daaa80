/*
 * Reports whether a table's break options include AllowManualPositions, as a property named from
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
    public class TableBreakOptionManualPositionDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public TableBreakOptionManualPositionDescriptor() : base()
        {
            Name = "TableBreakOptionManualPosition";
            DisplayName = StringResourceManager.GetString("Table.ManualPositions");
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
                // Only this bit matters. For example, options holding just RepeatBottomLabels AND
                // AllowManualPositions give zero, which is false.
                return (options & TableBreakOptions.AllowManualPositions) == TableBreakOptions.AllowManualPositions;
            }
            return null;
        }
        #endregion
    }
}

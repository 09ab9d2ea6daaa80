/*
 * Reports whether a table's break options include RepeatTopLabels, as a property named from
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
    public class TableBreakOptionRepeatTopLabelsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public TableBreakOptionRepeatTopLabelsDescriptor() : base()
        {
            // This internal name identifies the property. It is kept exactly as written, separate
            // from the resource key used for display.
            Name = "TableBreakOptionRepeatToLabels";
            DisplayName = StringResourceManager.GetString("Table.RepeatTopLabels");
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
                // A mask test. For example, AllowManualHeights alone AND RepeatTopLabels gives
                // zero, which is false.
                return (options & TableBreakOptions.RepeatTopLabels) == TableBreakOptions.RepeatTopLabels;
            }
            return null;
        }
        #endregion
    }
}

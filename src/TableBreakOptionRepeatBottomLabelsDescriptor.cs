/*
 * Reports whether a table's break options include RepeatBottomLabels, as a property named from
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
    public class TableBreakOptionRepeatBottomLabelsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public TableBreakOptionRepeatBottomLabelsDescriptor() : base()
        {
            Name = "TableBreakOptionRepeatBottomLabels";
            DisplayName = StringResourceManager.GetString("Table.RepeatBottomLabels");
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
                // A mask test. For example, RepeatBottomLabels | RepeatTopLabels AND
                // RepeatBottomLabels equals RepeatBottomLabels, which gives true.
                return (options & TableBreakOptions.RepeatBottomLabels) == TableBreakOptions.RepeatBottomLabels;
            }
            return null;
        }
        #endregion
    }
}

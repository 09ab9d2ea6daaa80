/*
 * Exposes a table's break spacing as a distance property named from resources. The descriptor is
 * its own value provider. It returns null for objects that are not tables.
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
    /// <summary>
    /// The class is registered as a descriptor whose values come from GetBreakSpacing on the table.
    /// </summary>
    public class TableBreakSpacingDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public TableBreakSpacingDescriptor() : base()
        {
            Name = "TableBreakSpacing";
            DisplayName = StringResourceManager.GetString("Table.BreakSpacing");
            Description = DisplayName;
            // Tagging the value as a distance gives it distance formatting.
            UnitType = BuiltinType.Distance;
            ValueProvider = this;
        }

        #region IPropertyValueProvider Members
        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(Table)))
            {
                Table table = obj as Table;
                return table.GetBreakSpacing();
            }
            return null;
        }
        #endregion
    }
}

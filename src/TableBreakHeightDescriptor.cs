/*
 * Exposes the distance of a table's break height at index 0 as a property, with its display name
 * taken from resources. The descriptor is its own value provider. It returns null for objects that
 * are not tables.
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
    public class TableBreakHeightDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public TableBreakHeightDescriptor()
            : base()
        {
            Name = "TableBreakHeight";
            DisplayName = StringResourceManager.GetString("Table.BreakHeight");
            Description = DisplayName;
            // The value is tagged as a distance so that it is formatted with distance units.
            UnitType = BuiltinType.Distance;
            ValueProvider = this;
        }

        #region IPropertyValueProvider Members
        public virtual object getPropertyValue(object obj)
        {
            // isDerivedFrom lets subclasses of Table through, so the as-cast that follows yields a
            // Table.
            if (ClassValidator.isDerivedFrom(obj, typeof(Table)))
            {
                Table table = obj as Table;
                return table.GetBreakHeight(0);
            }
            return null;
        }
        #endregion
    }
}

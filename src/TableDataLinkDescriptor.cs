/*
 * Exposes which data links a table's cells use as a single property. Objects that are not tables
 * give null. Tables are returned inside a TableDataLinkDescriptorValue wrapper marked for custom
 * comparison, so equality follows the wrapper's link-by-cell rules.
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
    public class TableDataLinkDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public TableDataLinkDescriptor() : base()
        {
            Name = "CellDataLink";
            DisplayName = StringResourceManager.GetString("Table.CellDataLink");
            Description = DisplayName;
            CompareType = CompareType.Custom;
            ValueProvider = this;
        }

        #region IPropertyValueProvider Members
        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(Table)))
            {
                // A new wrapper is made on each call. Two calls on the same table compare equal
                // through Equals, not through reference.
                return new TableDataLinkDescriptorValue(obj);
            }
            return null;
        }
        #endregion
    }
}

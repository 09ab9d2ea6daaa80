/*
 * Exposes a table's whole cell content as one property. It returns a TableContentDescriptorValue
 * wrapper rather than a plain value, so that the wrapper's Equals decides whether two tables hold
 * the same content. Objects that are not tables give null.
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
    public class TableContentDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public TableContentDescriptor() : base()
        {
            Name = "TableContent";
            DisplayName = StringResourceManager.GetString("Table.MTextContents");
            Description = DisplayName;
            // Custom comparison here relies on the wrapper's own equality, not on a numeric or
            // text compare.
            CompareType = CompareType.Custom;
            ValueProvider = this;
        }

        #region IPropertyValueProvider Members
        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(Table)))
            {
                return new TableContentDescriptorValue(obj);
            }
            return null;
        }
        #endregion
    }
}

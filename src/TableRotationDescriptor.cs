using System;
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
    /// Table rotation, shown in angle units and edited with the angle picker.
    /// </summary>
    public class TableRotationDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public TableRotationDescriptor()
            : base()
        {
            Name = "TableRotation";
            LocalizableString locString = new LocalizableString(StringResourceManager.GetString("Table.Rotation"));
            DisplayName = locString.LocalText;
            Description = DisplayName;
            CompareType = CompareType.Double;
            UnitType = BuiltinType.Angle;
            this.EditorType = UserInterfaceEditorType.AnglePicker.ToString();
            ValueProvider = this;
        }

        #region IPropertyValueProvider Members
        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(Table)))
            {
                Table table = obj as Table;
                // The angle is measured from the table's Direction to the world X axis. GetAngleTo
                // gives a value from 0 to pi, so clockwise and counter-clockwise turns of the same
                // size read the same. For example, a direction of (0,-1,0) gives pi/2, the same as
                // (0,1,0).
                Vector3d normal = table.Direction;
                Vector3d xAxis = new Vector3d(1, 0, 0);
                double ret = normal.GetAngleTo(xAxis);
                return ret;
            }
            return null;
        }
        #endregion
    }
}

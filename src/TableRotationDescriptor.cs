/*
 * Reports a table's rotation as an angle property, with a localized name and an angle-picker
 * editor. Values are compared as doubles. The angle is taken from the table's Direction vector,
 * measured on the world XY plane. Objects that are not tables give null.
 */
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
    public class TableRotationDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public TableRotationDescriptor()
            : base()
        {
            Name = "TableRotation";
            DisplayName = new LocalizableString(StringResourceManager.GetString("Table.Rotation")).LocalText;
            Description = DisplayName;
            CompareType = CompareType.Double;
            UnitType = BuiltinType.Angle;
            // The editor is stored by its enum name as a string.
            this.EditorType = UserInterfaceEditorType.AnglePicker.ToString();
            ValueProvider = this;
        }

        #region IPropertyValueProvider Members
        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(Table)))
            {
                Table table = obj as Table;
                // The angle is measured counter-clockwise from the world X axis to the table's
                // Direction, from 0 to 2 pi. For example, a direction of (0,-1,0) gives 3 pi/2.
                Vector3d direction = table.Direction;
                Vector3d zAxis = new Vector3d(0, 0, 1);
                // The plane runs through the origin with its normal along world Z, so it is the
                // world XY plane.
                return direction.AngleOnPlane(new Plane(new Point3d(0, 0, 0), zAxis));
            }
            return null;
        }
        #endregion
    }
}

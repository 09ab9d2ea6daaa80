/*
 * Two helix descriptors. One exposes the helix axis point as Position with the point editor. The
 * other exposes the start point's angle around the axis, in angle units and compared as a double.
 */
using System;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop.Common;


namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class HelixAxisDescriptor : HelixDescriptor
    {
        public HelixAxisDescriptor()
            : base()
        {
            Name = "Position";
            DisplayName = StringResourceManager.Position;
            Description = DisplayName;
            UnitType = BuiltinType.NONE;
            EditorType = System.Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.POINT);
        }

        protected override object getValue(Helix helix)
        {
            if (null == helix)
                return null;

            // The axis point, not the start point, is what this descriptor shows as Position.
            return helix.GetAxisPoint();
        }
    }

    public class HelixRotationDescriptor : HelixDescriptor
    {
        public HelixRotationDescriptor()
            : base()
        {
            Name = "Rotation";
            DisplayName = StringResourceManager.GetString("Helix.Rotation");
            Description = DisplayName;
            CompareType = CompareType.DOUBLE;

            UnitType = BuiltinType.ANGLE;
            EditorType = System.Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.DISTANCE);
            ValueProvider = this;
        }

        protected override object getValue( Helix helix )
        {
            if( null == helix )
                return null;

            // The rotation is the angle of the vector from the axis point to the start point. It
            // is measured by AngleOnPlane in the plane through the axis point whose normal is the
            // axis vector.
            Point3d origin = helix.GetAxisPoint();
            Vector3d vec = helix.StartPoint - origin;

            Plane plane = new Plane(origin, helix.AxisVector);

            return vec.AngleOnPlane(plane);
        }
    }
}

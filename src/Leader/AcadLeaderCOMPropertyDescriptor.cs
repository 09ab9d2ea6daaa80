/*
 * Binds the generic COM property descriptor to the Leader entity and its AcadLeader interop
 * interface, so leader properties can be declared by property name and localized label. One
 * constructor also takes a unit type and an editor, and the other leaves both to the base.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCADApps.PropertyManagement;
using System.Resources;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.Leader
{
    /// <summary>
    /// The type is fully qualified because, inside this namespace, the bare name Leader would
    /// resolve to the enclosing namespace.
    /// </summary>
    public class AcadLeaderCOMPropertyDescriptor : _GCOMPropertyDescriptor<Autodesk.AutoCAD.DatabaseServices.Leader, AcadLeader>
    {
        public AcadLeaderCOMPropertyDescriptor(string property, LocalizableString locName, BuiltinType units, UserInterfaceEditorType editor)
            : base(property, locName, units, editor)
        {
            
        }

        public AcadLeaderCOMPropertyDescriptor(string property, LocalizableString locName)
            : base(property, locName)
        {
        }
    }
}

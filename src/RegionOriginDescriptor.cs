/*
 * Declares an "Origin" property for Region entities with a localized name, a description equal to
 * that name, a variant unit type and a text box editor. Type checking and casting happen in the
 * RegionDescriptor base, which then calls getValue.
 */
using System;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Region origin descriptor class.
    /// </summary>
    /// 
    public class RegionOriginDescriptor : RegionDescriptor
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        /// 
        public RegionOriginDescriptor()
            : base()
        {
            Name = "Origin";
            DisplayName = StringResourceManager.Origin;
            Description = DisplayName;
            UnitType = BuiltinType.Variant;
            // EditorType is stored as the enum member's name string, obtained through
            // Enum.GetName.
            EditorType = Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.TextBox);
        }

        #endregion

        #region Protected And Private Methods...

        /// <summary>
        /// The value.
        /// </summary>
        /// <param name="region">A region.</param>
        /// 
        /// <returns>The system.object.</returns>
        /// 
        protected override object getValue(Autodesk.AutoCAD.DatabaseServices.Region region)
        {
            return null;
        }

        #endregion
    }
}

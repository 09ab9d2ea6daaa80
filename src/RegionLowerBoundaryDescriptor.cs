/*
 * Supplies a Region's "LowerBound" property: the minimum corner of its geometric extents, shown as
 * a variant value in a text box. The RegionDescriptor base checks the target type and casts it
 * before calling getValue.
 */
using System;
using System.Text;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Region lower boundary descriptor class.
    /// </summary>
    /// 
    public class RegionLowerBoundaryDescriptor : RegionDescriptor
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        /// 
        public RegionLowerBoundaryDescriptor()
            : base()
        {
            Name = "LowerBound";
            DisplayName = StringResourceManager.GetString("Region.LowerBound");
            Description = DisplayName;
            UnitType = BuiltinType.Variant;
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
            // A null region gives null, so the extents are only read from a real object.
            if (region != null)
            {
                // MinPoint holds the smallest X, Y and Z of the extents box; for a region spanning
                // (1,2,0) to (5,7,0) it returns (1,2,0).
                return region.GeometricExtents.MinPoint;
            }

            return null;
        }

        #endregion
    }
}

/*
 * Supplies a Region's "UpperBound" property: the maximum corner of its geometric extents, shown as
 * a variant in a text box. The RegionDescriptor base performs the type check and cast before
 * getValue runs.
 */
using System;
using System.Text;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Region upper boundary descriptor class.
    /// </summary>
    /// 
    public class RegionUpperBoundaryDescriptor : RegionDescriptor
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        /// 
        public RegionUpperBoundaryDescriptor()
            : base()
        {
            Name = "UpperBound";
            DisplayName = StringResourceManager.GetString("Region.UpperBound");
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
                // MaxPoint holds the largest X, Y and Z of the extents box; for extents from
                // (1,2,0) to (5,7,0) it returns (5,7,0).
                return region.GeometricExtents.MaxPoint;
            }

            return null;
        }

        #endregion
    }
}

/*
 * Turns the Position value that the COM-backed base descriptor reads from a 3D solid into a
 * Point3d. The base is given the name "Position", a localized display name and a flag, and
 * getPropertyValue reshapes whatever the base returns.
 */
using System.Collections.Generic;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using System.Collections;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The solid3d position descriptor class.
    /// </summary>
    /// 
    public class Solid3dPositionDescriptor : _GCOMPropertyDescriptor<Solid3d, Autodesk.AutoCAD.Interop.Common.Acad3DSolid>
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        /// 
        public Solid3dPositionDescriptor()
            :
            base("Position", new LocalizableString(StringResourceManager.Position), true)
        { 
        }

        #endregion

        #region Public Methods...

        /// <summary>
        /// The property value.
        /// </summary>
        /// <param name="obj">an input.</param>
        /// 
        /// <returns>The system.object.</returns>
        /// 
        public override object getPropertyValue(object obj)
        {
            object val = base.getPropertyValue(obj);
            // Only a list of exactly three elements is converted, each cast to double as X, Y and
            // Z; [1.0, 2.0, 3.0] becomes Point3d(1, 2, 3), while any other value or count gives
            // null.
            if (val is IList)
            {
                IList list = val as IList;
                if (list.Count == 3)
                {
                    return new Point3d((double)list[0], (double)list[1], (double)list[2]);
                }
            }

            return null;
        }

        #endregion
    }
}

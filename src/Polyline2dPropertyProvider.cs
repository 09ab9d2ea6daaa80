using System.Text;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The property provider class for the Polyline2d opm property.
    /// </summary>
    /// 
    public class Polyline2dPropertyProvider : _GSimplePropertyProvider<Polyline2dProperties, Polyline2d>
    {
        #region Constructors...

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj1">First input.</param>
        /// <param name="obj2">Second input.</param>
        /// <param name="parentProvider">An input of an IPropertyProvider.</param>
        /// 
        public Polyline2dPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        { 
        }

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public Polyline2dPropertyProvider()
            : base()
        { 
        }

        #endregion

        #region Protected And Private Methods...

        /// <summary>
        /// Gets the localized string.
        /// </summary>
        /// 
        /// <returns>The string.</returns>
        /// 
        protected override string getLocalString()
        {
            // Same resource key as Polyline2dProperties; change both together.
            return StringResourceManager.GetString("2DPolyline.Name");
        }

        #endregion
    }
}

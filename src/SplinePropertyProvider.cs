using System.Text;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The property provider class for the Spline opm property.
    /// </summary>
    /// 
    public class SplinePropertyProvider : _GSimplePropertyProvider<SplineProperties, Spline>
    {
        #region Constructors...

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj1">First input.</param>
        /// <param name="obj2">Second input.</param>
        /// <param name="parentProvider">An input of an IPropertyProvider.</param>
        /// 
        public SplinePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider) 
            : base(obj1, obj2, parentProvider) 
        { 
        }

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public SplinePropertyProvider() 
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
            // Same resource key as SplineProperties; change both together.
            return StringResourceManager.GetString("Spline.Name");
        }

        #endregion
    }
}

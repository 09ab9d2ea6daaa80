using System.Text;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The property provider class for the Solid3d opm property.
    /// </summary>
    /// 
    public class Solid3dPropertyProvider : _GSimplePropertyProvider<Solid3dProperties, Solid3d>
    {
        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public Solid3dPropertyProvider()
            : base() 
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj1">First input.</param>
        /// <param name="obj2">Second input.</param>
        /// <param name="parentProvider">An input of an IPropertyProvider.</param>
        /// 
        public Solid3dPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider) 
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
            // Same resource key as Solid3dProperties; change both together.
            return StringResourceManager.GetString("3DSolid.Name");
        }

        #endregion
    }
}

using System.Text;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The property provider class for the Solid2d opm property.
    /// </summary>
    /// 
    public class Solid2dPropertyProvider : _GSimplePropertyProvider<Solid2dProperties, Solid>
    {
        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public Solid2dPropertyProvider()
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
        public Solid2dPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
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
            // Same resource key as Solid2dProperties; change both together.
            return StringResourceManager.GetString("Solid.Name");
        }

        #endregion
    }
}

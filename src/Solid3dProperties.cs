using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Solid3d opm property class.
    /// </summary>
    /// 
    public class Solid3dProperties : _GSimpleObjectProperties<Solid3d>
    {
        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public Solid3dProperties()
            : base()
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// 
        public Solid3dProperties(object obj)
            : base(obj)
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// <param name="parent">An input of an IObjectProperties.</param>
        /// 
        public Solid3dProperties(object obj, IObjectProperties parent)
            : base(obj, parent)
        { 
        }

        #endregion

        #region Protected And Private Methods...

        /// <summary>
        /// Gets the localized string.
        /// </summary>
        /// 
        /// <returns>the string.</returns>
        /// 
        protected override string getLocalString()
        {
            // This key must match the one in Solid3dPropertyProvider so both show the same name.
            return StringResourceManager.GetString("3DSolid.Name");
        }

        /// <summary>
        /// Adds the property descriptors.
        /// </summary>
        ///
        protected override void addPropertyDescriptors()
        {
            // Get Position
            m_properties.Add(new Solid3dPositionDescriptor());
        }

        #endregion
    }
}

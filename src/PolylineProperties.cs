using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Polyline opm property class.
    /// </summary>
    /// 
    public class PolylineProperties : _GSimpleObjectProperties<Polyline>
    {
        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public PolylineProperties()
            : base()
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// 
        public PolylineProperties(object obj)
            : base(obj)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// <param name="parent">An input of an IObjectProperties.</param>
        /// 
        public PolylineProperties(object obj, IObjectProperties parent)
            : base(obj, parent)
        {
        }

        #endregion

        #region Protected And Private Methods...

        /// <summary>
        /// Gets the localized string.
        /// </summary>
        /// 
        /// <returns>The localized string.</returns>
        /// 
        protected override string getLocalString()
        {
            return StringResourceManager.GetString("Polyline.Name");
        }

        /// <summary>
        /// Adds the property descriptors.
        /// </summary>
        ///
        protected override void addPropertyDescriptors()
        {
            // Get Vertices
            m_properties.Add(new PolylineVerticesDescriptor());
        }

        #endregion
    }
}

using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Polyline2d opm property class.
    /// </summary>
    /// 
    public class Polyline2dProperties : _GSimpleObjectProperties<Polyline2d>
    {
        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public Polyline2dProperties()
            : base()
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// 
        public Polyline2dProperties(object obj)
            : base(obj)
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// <param name="parent">An input of an IObjectProperties.</param>
        /// 
        public Polyline2dProperties(object obj, IObjectProperties parent)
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
            // This key must match the one in Polyline2dPropertyProvider so the panel shows the
            // same name for both.
            return StringResourceManager.GetString("2DPolyline.Name");
        }

        /// <summary>
        /// Adds the property descriptors.
        /// </summary>
        ///
        protected override void addPropertyDescriptors()
        {
            // Get Vertices
            m_properties.Add(new EnumerableVerticesPropertyDescriptor());
        }

        #endregion
    }
}

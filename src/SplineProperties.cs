using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Spline opm property class.
    /// </summary>
    /// 
    public class SplineProperties : _GSimpleObjectProperties<Spline>
    {
        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public SplineProperties() 
            : base()
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// 
        public SplineProperties(object obj) 
            : base(obj)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// <param name="parent">An input of an IObjectProperties.</param>
        /// 
        public SplineProperties(object obj, IObjectProperties parent) 
            : base(obj, parent)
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
            // This key must match the one in SplinePropertyProvider so both show the same name.
            return StringResourceManager.GetString("Spline.Name");
        }

        /// <summary>
        /// Adds the property descriptors.
        /// </summary>
        ///
        protected override void addPropertyDescriptors()
        {
            // Fit points are read by calling the count and item methods by name, so MethodNum and
            // MethodGet must match real Spline members.
            _GGetVerticesPropertyDescriptorInt<Spline> descriptor = new _GGetVerticesPropertyDescriptorInt<Spline>("FitPoints", new LocalizableString(StringResourceManager.GetString("Spline.FitPoints")));
            descriptor.MethodNum = "NumFitPoints";
            descriptor.MethodGet = "GetFitPointAt";
            m_properties.Add(descriptor);

            // Control points come from their own descriptor so that each point carries its weight.
            m_properties.Add(new SplineControlPointsDescriptor());

            m_properties.Add(new CurveLengthDescriptor());
        }
        #endregion
    }
}

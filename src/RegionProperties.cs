using System.Text;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Region opm property class.
    /// </summary>
    /// 
    public class RegionProperties : _GSimpleObjectProperties<Region>
    {
        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public RegionProperties()
            : base()
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// 
        public RegionProperties(object obj)
            : base(obj)
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// <param name="parent">An IObjectProperties parent.</param>
        /// 
        public RegionProperties(object obj, IObjectProperties parent)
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
            // This key must match the one in RegionPropertyProvider so both show the same name.
            return StringResourceManager.GetString("Region.Name");
        }

        /// <summary>
        /// Adds the property descriptors.
        /// </summary>
        ///
        protected override void addPropertyDescriptors()
        {
            // Get Origin
            m_properties.Add(new RegionOriginDescriptor());

            // Get Lower Boundary
            m_properties.Add(new RegionLowerBoundaryDescriptor());

            // Get Upper Boundary
            m_properties.Add(new RegionUpperBoundaryDescriptor());
        }

        #endregion
    }
}

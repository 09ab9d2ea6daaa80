using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Solid2d opm property class.
    /// </summary>
    /// 
    public class Solid2dProperties : _GSimpleObjectProperties<Solid>
    {
        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public Solid2dProperties()
            : base()
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// 
        public Solid2dProperties(object obj)
            : base(obj)
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// <param name="parent">An input of an IObjectProperties.</param>
        /// 
        public Solid2dProperties(object obj, IObjectProperties parent)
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
            // This key must match the one in Solid2dPropertyProvider so both show the same name.
            return StringResourceManager.GetString("Solid.Name");
        }

        /// <summary>
        /// Adds the property descriptors.
        /// </summary>
        ///
        protected override void addPropertyDescriptors()
        {
            // Vertices are read by calling GetPointAt by name, so renaming that method silently
            // empties the row.
            _GGetVerticesPropertyDescriptorShort<Solid> desc = new _GGetVerticesPropertyDescriptorShort<Solid>("Vertices", new LocalizableString(StringResourceManager.Vertices));
            desc.MethodGet = "GetPointAt";
            m_properties.Add(desc);
        }

        #endregion
    }
}

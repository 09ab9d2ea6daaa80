using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Table opm property class.
    /// </summary>
    /// 
    public class TableProperties : _GSimpleObjectProperties<Table>
    {
        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public TableProperties()
            : base()
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// 
        public TableProperties(object obj)
            : base(obj)
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// <param name="parent">An input of an IObjectProperties.</param>
        /// 
        public TableProperties(object obj, IObjectProperties parent)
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
            // Table rows appear in the order they are added: content, rotation, data link, then
            // the break settings and break options.
            return StringResourceManager.GetString("Table.Name");
        }

        /// <summary>
        /// Adds the property descriptors.
        /// </summary>
        ///
        protected override void addPropertyDescriptors()  
        {
            // Get Content
            m_properties.Add(new TableContentDescriptor());

            // Get Rotation
            m_properties.Add(new TableRotationDescriptor());

            // Get DataLink
            m_properties.Add(new TableDataLinkDescriptor());

            // Get Break Height
            m_properties.Add(new TableBreakHeightDescriptor());

            // Get Break Spacing
            m_properties.Add(new TableBreakSpacingDescriptor());
            
            // Get Break Option RepeatTopLabels
            m_properties.Add(new TableBreakOptionRepeatTopLabelsDescriptor());
            
            // Get Break Option RepeatBottomLabels
            m_properties.Add(new TableBreakOptionRepeatBottomLabelsDescriptor());
            
            // Get Break Option ManualPosition
            m_properties.Add(new TableBreakOptionManualPositionDescriptor());
            
            // Get Break Option ManualHeights
            m_properties.Add(new TableBreakOptionManualHeightsDescriptor());
        }

        #endregion
    }
}

/*
 * Property set for Hatch entities. addPropertyDescriptors registers five descriptors: location,
 * origin, both gradient colors and gradient centering. The name's resource id sits in this class's
 * Constants enum, which HatchPropertyProvider also reads, so both show the same text.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCADApps.PropertyManagement;
using System;
using System.Resources;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class HatchProperties : _GSimpleObjectProperties<Hatch>
    {
        internal enum Constants
        {
            /// <summary>
            /// Marked internal so that HatchPropertyProvider can reuse this resource id.
            /// </summary>
            IDS_OPM_HATCH_NAME = 295
        }

        public HatchProperties()
            : base()
        {
        }

        public HatchProperties( Object obj )
            : base( obj )
        {            
        }

        public HatchProperties( Object obj, IObjectProperties parent )
            : base( obj, parent )
        {
        }

        protected override string getLocalString()
        {
            LocalizableString localText = new LocalizableString(LocalizableString.CommonResourceDll.CAD, (uint)Constants.IDS_OPM_HATCH_NAME);
            return localText.LocalText;
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add( new LocationDescriptor() );
            m_properties.Add( new HatchOriginPropertyDescriptor() );
            m_properties.Add( new HatchGradientColor1PropertyDescriptor() );
            m_properties.Add( new HatchGradientColor2PropertyDescriptor() );
            m_properties.Add( new HatchGradientIsCenteredPropertyDescriptor() );
        }
    }
}

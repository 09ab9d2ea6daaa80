/*
 * Property set for Helix entities that registers HelixAxisDescriptor, named Position, and
 * HelixRotationDescriptor. Its localized name is built from a resource id through
 * LocalizableString. HelixPropertyProvider returns its own fixed text instead, so changing the id
 * here does not rename the provider.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCADApps.PropertyManagement;
using System;
using System.Resources;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class HelixProperties : _GSimpleObjectProperties<Helix>
    {
        internal enum Constants
        {
            IDS_OPM_HELIX_NAME = 568
        }

        public HelixProperties()
            : base()
        {
        }

        public HelixProperties( Object obj )
            : base( obj )
        {
        }

        public HelixProperties( Object obj, IObjectProperties parent )
            : base( obj, parent )
        {
        }

        protected override string getLocalString()
        {
            LocalizableString localText = new LocalizableString(LocalizableString.CommonResourceDll.CAD, (uint)Constants.IDS_OPM_HELIX_NAME);
            return localText.LocalText;
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add( new HelixAxisDescriptor() );
            m_properties.Add( new HelixRotationDescriptor() );
        }
    }
}

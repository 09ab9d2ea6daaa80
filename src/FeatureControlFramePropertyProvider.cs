/*
 * Property provider for FeatureControlFrame entities, backed by FeatureControlFrameProperties.
 * getLocalizedName builds a LocalizableString from a resource id and returns its local text, and
 * both getLocalString and FeatureControlFrameProperties rely on it. Its object-pair constructor
 * calls the three-argument base constructor, without the extra false and true that the text and
 * dimension providers pass.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCADApps.PropertyManagement;
using System;


namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class FeatureControlFramePropertyProvider : _GSimplePropertyProvider<FeatureControlFrameProperties, FeatureControlFrame>
    {
        internal enum Constants
        {
            IDS_OPM_TOLERANCE_NAME = 314
        }

        public FeatureControlFramePropertyProvider()
            : base()
        {}

        public FeatureControlFramePropertyProvider(Object obj1, Object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {}

        internal static string getLocalizedName()
        {
            LocalizableString locText = new LocalizableString(LocalizableString.CommonResourceDll.CAD, (uint)Constants.IDS_OPM_TOLERANCE_NAME);
            return locText.LocalText;
        }

        protected override string getLocalString()
        {
            return getLocalizedName();
        }
    }
}

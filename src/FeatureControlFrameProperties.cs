/*
 * Property set for FeatureControlFrame entities. Its localized name comes from
 * FeatureControlFramePropertyProvider.getLocalizedName, so the set and the provider show the same
 * text.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCADApps.PropertyManagement;
using System;
using System.Resources;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class FeatureControlFrameProperties : _GSimpleObjectProperties<FeatureControlFrame>
    {
        public FeatureControlFrameProperties()
            : base()
        {}

        public FeatureControlFrameProperties(Object obj)
            : base(obj)
        {}

        public FeatureControlFrameProperties(Object obj, IObjectProperties parent)
            : base(obj, parent)
        {}

        protected override string getLocalString()
        {
            return FeatureControlFramePropertyProvider.getLocalizedName();
        }

        protected override void addPropertyDescriptors()
        {
            // Location, as an AnnoPerScaleRepPoint3dDescriptor, is the only descriptor this method
            // adds.
            m_properties.Add(new AnnoPerScaleRepPoint3dDescriptor(typeof(FeatureControlFrame), "Location"));
        }
    }
}

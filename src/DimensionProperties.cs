/*
 * Property set for Dimension entities. It registers AnnoPerScaleRepBaseDescriptor entries for
 * Dimscale and TextRotation and an AnnoPerScaleRepPoint3dDescriptor for TextPosition. Its
 * localized name comes from DimensionPropertyProvider.getLocalizedName, so the provider and its
 * property set share one name.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class DimensionProperties : _GSimpleObjectProperties<Dimension>
    {
        public DimensionProperties()
            : base()
        {}

        public DimensionProperties(Object obj)
            : base(obj)
        {}

        public DimensionProperties(Object obj, IObjectProperties parent)
            : base(obj, parent)
        {}

        protected override string getLocalString()
        {
            return DimensionPropertyProvider.getLocalizedName();
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(Dimension), "Dimscale"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(Dimension), "TextRotation"));
            m_properties.Add(new AnnoPerScaleRepPoint3dDescriptor(typeof(Dimension), "TextPosition"));
        }
    }
}

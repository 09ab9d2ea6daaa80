/*
 * Property set for DBText entities, built on the generic simple object properties base.
 * addPropertyDescriptors registers AnnoPerScaleRepBaseDescriptor entries for Height, Justify and
 * Rotation, plus an AnnoPerScaleRepPoint3dDescriptor for Position. The set's localized name comes
 * from DBTextPropertyProvider.getLocalizedName, so the provider and its property set show the same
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
    public class DBTextProperties : _GSimpleObjectProperties<DBText>
    {
        public DBTextProperties()
            : base()
        {}

        public DBTextProperties(Object obj)
            : base(obj)
        {}

        public DBTextProperties(Object obj, IObjectProperties parent)
            : base(obj, parent)
        {}

        protected override string getLocalString()
        {
            return DBTextPropertyProvider.getLocalizedName();
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(DBText), "Height"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(DBText), "Justify"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(DBText), "Rotation"));

            m_properties.Add(new AnnoPerScaleRepPoint3dDescriptor(typeof(DBText), "Position"));
        }
    }
}

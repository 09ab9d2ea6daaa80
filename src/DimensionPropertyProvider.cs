/*
 * Property provider for Dimension entities, backed by DimensionProperties. It takes its name from
 * the "Dimension.Name" string resource through StringResourceManager. Besides the default and
 * object-pair constructors, one constructor forwards supportsSubclassesForValidity to the base
 * validity logic.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCADApps.PropertyManagement;
using System;
using System.Resources;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class DimensionPropertyProvider : _GSimplePropertyProvider<DimensionProperties, Dimension>
    {
        internal enum Constants
        {
            IDS_AECXBASE_OPM_CATEGORY_DIMENSION = 21485
        }

        public DimensionPropertyProvider()
            : base()
        {}

        public DimensionPropertyProvider(bool supportsSubclassesForValidity)
            : base(supportsSubclassesForValidity)
        {}

        /// <summary>
        /// Passes false and true as the base's two extra arguments, as DBTextPropertyProvider does.
        /// </summary>
        public DimensionPropertyProvider(Object obj1, Object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider, false, true)
        {}

        internal static string getLocalizedName()
        {
            return StringResourceManager.GetString("Dimension.Name");
        }

        protected override string getLocalString()
        {
            return getLocalizedName();
        }
    }
}

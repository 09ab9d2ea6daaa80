/*
 * Property provider for DBText entities, backed by DBTextProperties. getLocalizedName builds a
 * LocalizableString from a resource id and returns its local text. Both getLocalString and
 * DBTextProperties use it.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCADApps.PropertyManagement;
using System;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class DBTextPropertyProvider : _GSimplePropertyProvider<DBTextProperties, DBText>
    {
        internal enum Constants
        {
            IDS_OPM_TEXT_NAME = 313
        }

        public DBTextPropertyProvider()
            : base()
        {}

        /// <summary>
        /// Passes false and true as two extra base arguments, which the hatch, helix and feature
        /// control frame providers do not pass.
        /// </summary>
        public DBTextPropertyProvider(Object obj1, Object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider, false, true)
        {}

        internal static string getLocalizedName()
        {
            LocalizableString locText = new LocalizableString(LocalizableString.CommonResourceDll.CAD, (uint)Constants.IDS_OPM_TEXT_NAME);
            return locText.LocalText;
        }

        protected override string getLocalString()
        {
            return getLocalizedName();
        }
    }
}

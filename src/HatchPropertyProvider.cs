/*
 * Property provider for Hatch entities, backed by HatchProperties. It resolves its name from the
 * id declared in HatchProperties.Constants, so changing that id renames both the provider and its
 * property set.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCADApps.PropertyManagement;
using System;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class HatchPropertyProvider : _GSimplePropertyProvider<HatchProperties, Hatch>
    {
        public HatchPropertyProvider(Object obj1, Object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
        }

        public HatchPropertyProvider()
        {
        }

        protected override string getLocalString()
        {
            LocalizableString localText = new LocalizableString(LocalizableString.CommonResourceDll.CAD, (uint)HatchProperties.Constants.IDS_OPM_HATCH_NAME);
            return localText.LocalText;
        }
    }
}

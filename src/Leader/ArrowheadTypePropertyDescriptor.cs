/*
 * Leader descriptor for the ArrowheadType COM property, always set up with the arrowhead-type
 * editor and no unit type. The default constructor takes its label from a resource id. The second
 * constructor lets callers reuse this editor setup for another property name and label.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCADApps.PropertyManagement;
using System;


namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.Leader
{
    // Arrowhead type
    public class ArrowheadTypePropertyDescriptor : AcadLeaderCOMPropertyDescriptor
    {
        private enum Constants
        {
            IDS_OPM_ARROW = 317
        }

        public ArrowheadTypePropertyDescriptor()
            : base("ArrowheadType", new LocalizableString(LocalizableString.CommonResourceDll.CAD, (uint) Constants.IDS_OPM_ARROW),
                           BuiltinType.NONE, UserInterfaceEditorType.ARROWHEAD_TYPE)
        {
        }

        public ArrowheadTypePropertyDescriptor(string property, LocalizableString locName)
            : base(property, locName, BuiltinType.NONE, UserInterfaceEditorType.ARROWHEAD_TYPE) // arrowheadtype is an enum, using the special editor
        {            
        }

        public override object getPropertyValue(Object obj)
        {
            // Casts the base value to ArrowheadType so that callers get the enum type rather than
            // a plain object.
            return (ArrowheadType) base.getPropertyValue(obj);
        }
    }
}

/*
 * Defines a property descriptor named BlockTableRecordContent that serves as its own value
 * provider. Its display name, which also serves as its description, comes from a resource id
 * resolved through LocalizableString. getPropertyValue wraps a BlockTableRecord, or a type derived
 * from it, in a BlockTableRecordContentDescriptorValue so that records can be compared by content.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;
using System;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class BlockTableRecordContentDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        private enum Constants
        {
            IDS_OPM_MTEXTCONTENTS = 57
        }

        public BlockTableRecordContentDescriptor()
        {
            Name = "BlockTableRecordContent";

            LocalizableString locText = new LocalizableString(LocalizableString.CommonResourceDll.CAD, (uint)Constants.IDS_OPM_MTEXTCONTENTS);
            DisplayName = locText.LocalText;
            Description = DisplayName;
            CompareType = CompareType.GENERIC;
            ValueProvider = this;
        }

        public virtual object getPropertyValue(Object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, typeof(BlockTableRecord)))
            {
                return new BlockTableRecordContentDescriptorValue(obj);
            }

            // Objects that fail the BlockTableRecord derivation check get null rather than a
            // wrapper.
            return null;
        }

    }
}

/*
 * Creates generic property providers over BlockTableRecordContentDescriptorValue objects, using
 * interactive single-property collection behavior. isValid adds a check on top of the base check:
 * the wrapper must actually hold a BlockTableRecord, so wrappers built from null get no provider.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class BlockTableRecordContentPropertyProviderFactory : _GPropertyProviderFactory<_GGenericPropertyProvider<BlockTableRecordContentDescriptorValue>, BlockTableRecordContentDescriptorValue>
    {
        public BlockTableRecordContentPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.INTERACTIVE_SINGLE_PROPERTIES)
        {
        }

        protected override bool isValid(Object obj)
        {
            if (!base.isValid(obj))
                return false;

            BlockTableRecordContentDescriptorValue btrCDValueObj = obj as BlockTableRecordContentDescriptorValue;

            if (null == btrCDValueObj.BlockTableRecord)
                return false;

            return true;
        }
    }
}

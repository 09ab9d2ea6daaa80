/*
 * Factory that produces BlockTableRecordPropertyProvider instances for layout properties.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class BlockTableRecordPropertyProviderFactory : _GPropertyProviderFactory<BlockTableRecordPropertyProvider, BlockTableRecord>
    {
        public BlockTableRecordPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.LAYOUT_PROPERTIES)
        {
        }

        protected override bool isValid(Object obj)
        {
            if (!base.isValid(obj))
                return false;

            // don't expose xrefs
            BlockTableRecord blkTblRcd = obj as BlockTableRecord;
            // Only records whose IsFromExternalReference is false pass, and only after the base
            // check has succeeded.
            return (!blkTblRcd.IsFromExternalReference);
        }
    }
}

/*
 * Property provider for BlockTableRecord objects, with BlockTableRecordProperties as its property
 * set. Its localized name comes from the "BlockTableRecord.Block" string resource, and
 * supportsType defers entirely to BlockTableRecordProperties.supportsType.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Resources;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class BlockTableRecordPropertyProvider : _GSimplePropertyProvider<BlockTableRecordProperties, BlockTableRecord>
    {
        public BlockTableRecordPropertyProvider(Object obj1, Object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
        }

        public BlockTableRecordPropertyProvider()
        {
        }

        protected override string getLocalString()
        {
            return StringResourceManager.GetString("BlockTableRecord.Block");
        }

        public override bool supportsType(Type type)
        {
            return BlockTableRecordProperties.supportsType(type);
        }
    }
}

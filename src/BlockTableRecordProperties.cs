/*
 * Describes block table records to the property system with a localized "Block" caption and a
 * single content descriptor.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class BlockTableRecordProperties : _GSimpleObjectProperties<BlockTableRecord>
    {
        public BlockTableRecordProperties() : base() { }
        public BlockTableRecordProperties(object obj) : base(obj) { }
        public BlockTableRecordProperties(object obj, IObjectProperties parent) : base(obj, parent) { }

        protected override string getLocalString()
        {
            return StringResourceManager.GetString("BlockTableRecord.Block");
        }

        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new BlockTableRecordContentDescriptor());
        }

        /// <summary>
        /// True for BlockTableRecord and any type derived from it.
        /// </summary>
        public static bool supportsType(Type type)
        {
            return ClassValidator.isDerivedFrom(type, typeof(BlockTableRecord));
        }
    }
}

/*
 * Defines the properties shown for block references: a localized display name plus Scale, Rotation
 * and Position descriptors. BlockRefDescriptor rejects objects not derived from BlockReference and
 * hands the rest to a subclass's getValue. The scale descriptor takes one of two paths. Annotative
 * blocks delegate to a per-scale descriptor on ScaleFactors. Other blocks read the raw scale
 * factors inside a short transaction and divide them by the unit conversion factor from the block
 * definition's units to the drawing's insertion units.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class BlockReferenceProperties : _GSimpleObjectProperties<BlockReference>
    {
        /// <summary>
        /// The numeric id indexes a string in the shared property manager resource library. The
        /// provider class reads the same id, so both show one name.
        /// </summary>
        internal enum Constants
        {
            IDS_OPM_BLOCKREF_NAME = 284,
        }
        public BlockReferenceProperties() : base() { }
        public BlockReferenceProperties(object obj) : base(obj) { }
        public BlockReferenceProperties(object obj, IObjectProperties parent) :
                                                 base(obj, parent) { }
        protected override string getLocalString()
        {
            LocalizableString localizedName = new LocalizableString(
                LocalizableString.CommonResourceDll.AcadPropertyManager,
                (uint)Constants.IDS_OPM_BLOCKREF_NAME);
            return localizedName.LocalText;
        }

        protected override void addPropertyDescriptors()
        {
            this.m_properties.Add(new BlockRefScalePropertyDescriptor());
            // The comparison is on the exact runtime type, so only a Table itself loses the
            // Rotation property; other BlockReference subclasses keep it.
            if (this.TargetObject.GetType() != typeof(Table))
                this.m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(BlockReference), "Rotation"));
            this.m_properties.Add(new AnnoPerScaleRepPoint3dDescriptor(typeof(BlockReference), "Position"));
        }
    }
    
    public abstract class BlockRefDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        protected abstract object getValue(BlockReference AcadBlockRef);
             
        public BlockRefDescriptor() : base()
        {
            this.ValueProvider = this;
        }

        #region IPropertyValueProvider Interface
        /// <summary>
        /// Returns null for any object not derived from BlockReference, including null, so getValue
        /// only ever receives a BlockReference.
        /// </summary>
        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, supportedClassType()) == false)
            {
                return null;
            }
            BlockReference acadBlockRef = obj as BlockReference;
            return getValue(acadBlockRef);
        }

        public System.Type supportedClassType()
        {
            return typeof(BlockReference);
        }
        #endregion
    }

    public class BlockRefScalePropertyDescriptor : BlockRefDescriptor
    {
        public BlockRefScalePropertyDescriptor()
            : base()
        {
            this.Name = "Scale";
            this.DisplayName = StringResourceManager.GetString("BlockRef.Scale");
            this.Description = this.DisplayName;
            this.UnitType = BuiltinType.Unknown;
            // The editor type is stored as the enum member's name string, not as the enum value.
            this.EditorType = Enum.GetName(typeof(UserInterfaceEditorType),
                                       UserInterfaceEditorType.RelativeStretchThreePointEditor);
        }

        protected override object getValue(BlockReference blockRef)
        {
            if (blockRef == null)
            {
                return null;
            }

            // Every annotative state other than False takes the annotative path, not just True.
            if (blockRef.Annotative != AnnotativeStates.False)
                return getAnnotativeScale(blockRef);

            return getNonAnnotativeScale(blockRef);
        }

        /// <summary>
        /// Example: for a block defined in millimeters and a drawing in meters, the factor is
        /// 0.001, so a stored X scale of 0.001 is shown as 1.
        /// </summary>
        private object getNonAnnotativeScale(BlockReference blockRef)
        {
            Scale3d sc = blockRef.ScaleFactors;
            double scX = sc.X;
            double scY = sc.Y;
            double scZ = sc.Z;

            // A transaction is needed to open the block's BlockTableRecord and read its Units.
            TransactionManager tm = PropertyUtilities.getTransactionManager(blockRef.ObjectId);
            Transaction trans = PropertyUtilities.startTransaction(tm);
            DBObject blockRec = null;
            try
            {
                blockRec = PropertyUtilities.getObject(blockRef.BlockTableRecord, tm);
                BlockTableRecord btr = blockRec as BlockTableRecord;
                Database blockDb = blockRef.Database;
                UnitsValue dbUnits = blockDb.Insunits;
                UnitsValue btrUnits = btr.Units;

                double conversionFactor = 1.0;

                // If either unit setting is Undefined, no conversion applies and the stored
                // factors are returned unchanged.
                if (btrUnits != UnitsValue.Undefined && dbUnits != UnitsValue.Undefined)
                {
                    conversionFactor = Autodesk.AutoCAD.DatabaseServices.UnitsConverter.GetConversionFactor(btrUnits, dbUnits);
                    // A zero factor is skipped to avoid dividing by zero; the scales then pass
                    // through as stored.
                    if (conversionFactor != 0.0)
                    {
                        scX = scX / conversionFactor;
                        scY = scY / conversionFactor;
                        scZ = scZ / conversionFactor;
                    }
                }
                PropertyUtilities.commit(trans);
            }
            catch (System.Exception)
            {
                // On failure the transaction is aborted and the exception rethrown; the finally
                // block still disposes the opened record and the transaction.
                PropertyUtilities.abort(trans);
                throw;
            }
            finally
            {
                PropertyUtilities.disposeOfObject(blockRec);
                PropertyUtilities.dispose(trans);
            }

            // The result is returned wrapped in the AnnoPerScaleRep.Scale3d type rather than as a
            // bare Scale3d.
            return new AnnoPerScaleRep.Scale3d(new Scale3d(scX, scY, scZ));
        }

        /// <summary>
        /// A new descriptor is built on each call and reads ScaleFactors for the block reference;
        /// its result is returned unchanged.
        /// </summary>
        private object getAnnotativeScale(BlockReference blockRef)
        {
            AnnoPerScaleRepScale3dDescriptor desc = new AnnoPerScaleRepScale3dDescriptor(typeof(BlockReference), "ScaleFactors");
            return desc.getPropertyValue(blockRef);
        }
    }
}

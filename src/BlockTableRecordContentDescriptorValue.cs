/*
 * Wraps a BlockTableRecord so that two records compare by content rather than by reference. Equals
 * walks the entities of both records in enumeration order and pairs them one by one. For each pair
 * it asks the PropertyProviderManager for a provider, and a pair whose properties are not
 * equivalent, or a difference in entity count, makes the records unequal. The == and != operators
 * route through Equals. Iterators obtained by getIterators are released through disposeOfIterators
 * before the result is returned.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCADApps.PropertyManagement;
using System;
using System.Resources;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public partial class BlockTableRecordContentDescriptorValue
    {
        /// <summary>
        /// Stays null when the wrapper was built from null, and Equals treats two such wrappers as
        /// equal.
        /// </summary>
        protected BlockTableRecord m_blockTableRecord;

        public BlockTableRecordContentDescriptorValue(object obj)
        {
            if (obj is BlockTableRecord)
            {
                m_blockTableRecord = obj as BlockTableRecord;
            }

            // If we didn't have an object specified we want to just use the default values.
            if (null != obj && null == m_blockTableRecord)
            {
                // A non-null object that is not a BlockTableRecord is rejected instead of being
                // treated like the empty case.
                throw new InvalidCastException();
            }
        }

        public BlockTableRecord BlockTableRecord
        {
            get
            {
                return m_blockTableRecord;
            }
        }

        public static bool operator ==(BlockTableRecordContentDescriptorValue btr, BlockTableRecordContentDescriptorValue other)
        {
            // Casting to object makes the null test a reference check rather than a recursive call
            // into this operator. So null == null is true and null == non-null is false.
            if (null != (object)btr)
                return btr.Equals(other);
            else
                return (object)other == null;
        }

        public static bool operator !=(BlockTableRecordContentDescriptorValue btr, BlockTableRecordContentDescriptorValue other)
        {
            if (null != (object)btr)
                return !btr.Equals(other);
            else
                return (object)other != null;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (null == obj)
                return false;

            if (!(obj is BlockTableRecordContentDescriptorValue))
                return false;

            BlockTableRecordContentDescriptorValue other = obj as BlockTableRecordContentDescriptorValue;

            // Two wrappers without a record are equal, while exactly one missing record makes them
            // unequal.
            if (null == other.BlockTableRecord)
            {
                if (null == BlockTableRecord)
                    return true;
                else
                    return false;
            }

            if (null == BlockTableRecord)
                return false;

            BlockTableRecordEnumerator iter1 = null, iter2 = null;

            // Get iterators, but bail out if they don't exist.
            if (!getIterators(BlockTableRecord, other.BlockTableRecord, out iter1, out iter2))
                return false;

            bool areEqual = true;
            ObjectId thisOID = ObjectId.Null;
            ObjectId otherOID = ObjectId.Null;

            PropertyProviderManager pm = PropertyProviderManager.getInstance();

            while (areEqual && iter1.MoveNext())
            {
                thisOID = iter1.Current;

                if (iter2.MoveNext())
                {
                    otherOID = iter2.Current;

                    if (null != pm)
                    {
                        // Each pair is compared by a provider built for the two entity ids and
                        // keyed by this record's name. If there is no manager or no provider, the
                        // pair is skipped and counts as equal.
                        IPropertyProvider pp = pm.createProvider(thisOID, otherOID, BlockTableRecord.Name, string.Empty, null);

                        if (null != pp)
                        {
                            if (!PropertyUtilities.exceptionlessArePropertiesEquivalent(pp))
                                areEqual = false;
                        }
                    }
                }
                else
                {
                    // This record still has entities after the other ran out; for example, 3
                    // against 2 fails on the third.
                    areEqual = false;
                }
            }

            // Catches the opposite case. With 2 against 3, the other enumerator can still advance
            // after this one is exhausted.
            if (areEqual && iter2.MoveNext())
            {
                areEqual = false;
            }

            // We're done with our iterators.
            disposeOfIterators(iter1, iter2);

            return areEqual;
        }

        /// <summary>
        /// Gets the entity enumerators of both records; false, with none left open, when either
        /// can't be had.
        /// </summary>
        private bool getIterators(BlockTableRecord btr1, BlockTableRecord btr2, out BlockTableRecordEnumerator iter1, out BlockTableRecordEnumerator iter2)
        {
            iter1 = btr1.GetEnumerator();
            iter2 = btr2.GetEnumerator();
            if (null != iter1 && null != iter2)
                return true;

            disposeOfIterators(iter1, iter2);
            return false;
        }

        private void disposeOfIterators(BlockTableRecordEnumerator iter1, BlockTableRecordEnumerator iter2)
        {
            PropertyUtilities.disposeOfObject(iter1);
            PropertyUtilities.disposeOfObject(iter2);
        }
    }
}

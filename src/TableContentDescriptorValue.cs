/*
 * Wraps a table so that two tables can be compared by the look of their cells rather than by
 * reference. The constructor accepts only an object whose exact type is Table. Equals first checks
 * the row and column counts, then checks every cell for text, the count and rotation of each
 * content, text height, the four border margins and the text style. When both cells have text
 * styles, those styles are compared field by field inside a read transaction opened on each
 * style's own database.
 */
using System;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class TableContentDescriptorValue
    {
        public TableContentDescriptorValue(object obj)
        {
            // The exact-type test rejects subclasses of Table, which then reach the throw below.
            if (obj.GetType() == typeof(Table))
            {
                m_Table = (Table)obj;
            }

            if(null == m_Table)
            {
                throw new System.InvalidCastException();
            }
        }

        #region Members
        public Table Table { get { return m_Table; } }

        protected Table m_Table;
        #endregion
        #region overrides
        /// <summary>
        /// Delegates to Equals, so == compares table content, not identity.
        /// </summary>
        public static bool operator ==(TableContentDescriptorValue x, TableContentDescriptorValue y)
        {
            // If both are null, or both are same instance, return true.
            if (((object)x) != null)
                return x.Equals(y);
            return ((object)y == null);
        }

        public static bool operator !=(TableContentDescriptorValue x, TableContentDescriptorValue y)
        {
            if (((object)x) != null)
                return !x.Equals(y);
            return ((object)y != null);
        }

        /// <summary>
        /// The hash comes from the object itself, not from the table content that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannot be cast to this type return false.
            if (obj.GetType() != typeof(TableContentDescriptorValue))
            {
                return false;
            }
            TableContentDescriptorValue p = (TableContentDescriptorValue)obj;
            if (null == p.Table)
            {
                return false;
            }


            //
            // Return true if the contents of the tables are equivalent
            if (Table.Rows.Count != p.Table.Rows.Count)
                return false;

            if (Table.Columns.Count != p.Table.Columns.Count)
                return false;

            // The loops use this table's size, which the checks above have made equal to the other
            // table's size.
            for (int rCnt = 0; rCnt < Table.Rows.Count; rCnt++)
            {
                for (int cCnt = 0; cCnt < Table.Columns.Count; cCnt++)
                {
                    Cell thisCell = Table.Cells[rCnt, cCnt];
                    Cell newCell = p.Table.Cells[rCnt, cCnt];


                    //
                    // Inspect the appearance of the cell context
                    string thisText = thisCell.TextString;
                    string pText = newCell.TextString;
                    // Equals is called on this cell's text, so the comparison is case-sensitive
                    // and ordinal.
                    if (!thisText.Equals(pText))
                        return false;

                    if (thisCell.Contents.Count != newCell.Contents.Count)
                        return false;

                    int itr;
                    // Contents are compared by index position, so the same rotations in a
                    // different order count as different.
                    for (itr = 0; itr < thisCell.Contents.Count; itr++)
                    {
                        if (thisCell.Contents[itr].Rotation != newCell.Contents[itr].Rotation)
                            return false;
                    }

                    if (thisCell.TextHeight != newCell.TextHeight)
                        return false;

                    if (thisCell.Borders.Top.Margin != newCell.Borders.Top.Margin)
                        return false;

                    if (thisCell.Borders.Bottom.Margin != newCell.Borders.Bottom.Margin)
                        return false;

                    if (thisCell.Borders.Left.Margin != newCell.Borders.Left.Margin)
                        return false;

                    if (thisCell.Borders.Right.Margin != newCell.Borders.Right.Margin)
                        return false;

                    // Styles are compared only when both cells report one. If exactly one of the
                    // two style ids is Null, the XOR makes the cells unequal. If both are Null,
                    // the cells count as equal.
                    if (thisCell.TextStyleId != null && newCell.TextStyleId != null)
                    {
                        ObjectId thisTextStyle = (ObjectId)thisCell.TextStyleId;
                        ObjectId pTextStyle = (ObjectId)newCell.TextStyleId;
                        if ((thisTextStyle == ObjectId.Null) ^ (pTextStyle == ObjectId.Null))
                            return false;

                        if (thisTextStyle != ObjectId.Null && pTextStyle != ObjectId.Null)
                        {
                            if (!areTextStylesEquivalent(thisTextStyle, pTextStyle))
                                return false;
                        }
                    }

                }
            }

            return true;
        }
        #endregion

        #region utilities
        /// <summary>
        /// Opens a transaction on each style's database, reads both records, and compares their
        /// fields in a fixed order. Each check runs only if all earlier ones matched. If either id
        /// is not a text style record, the method returns false before any transaction starts.
        /// </summary>
        private bool areTextStylesEquivalent(ObjectId textStyle1, ObjectId textStyle2)
        {
            if(PropertyUtilities.getType(textStyle1) != typeof(TextStyleTableRecord))
                return false;

            if(PropertyUtilities.getType(textStyle2) != typeof(TextStyleTableRecord))
                return false;

            TransactionManager tmgr1 = PropertyUtilities.getTransactionManager(textStyle1);
            Transaction trans1 = PropertyUtilities.startTransaction(tmgr1);

            TransactionManager tmgr2 = PropertyUtilities.getTransactionManager(textStyle2);
            Transaction trans2 = PropertyUtilities.startTransaction(tmgr2);

            bool ret = true;
            try
            {
                TextStyleTableRecord style1 = (TextStyleTableRecord)PropertyUtilities.getObject(textStyle1, tmgr1);
                TextStyleTableRecord style2 = (TextStyleTableRecord)PropertyUtilities.getObject(textStyle2, tmgr2);

                // For example, sizes 2.5 and 2.5 pass. Sizes 2.5 and 0 set ret to false and skip
                // every later check.
                ret = (style1.TextSize == style2.TextSize);

                if (ret)
                    ret = style1.IsVertical == style2.IsVertical;
                if (ret)
                    ret = style1.XScale == style2.XScale;
                if (ret)
                    ret = style1.PriorSize == style2.PriorSize;

                if (ret)
                    ret = style1.FlagBits == style2.FlagBits;
                if (ret)
                    ret = style1.ObliquingAngle == style2.ObliquingAngle;
                if (ret)
                    ret = style1.Font == style2.Font;
                if (ret)
                {
                    ret = style1.BigFontFileName == style2.BigFontFileName;
                }

                if (ret)
                {
                    ret = style1.IsShapeFile == style2.IsShapeFile;
                    // The file name is compared only when both styles are shape files, because
                    // IsShapeFile has just been found equal.
                    if (ret && style1.IsShapeFile)
                    {
                        ret = style1.FileName == style2.FileName;
                    }
                }

                PropertyUtilities.commit(trans2);
                PropertyUtilities.commit(trans1);
            }
            catch
            {
                // If reading or comparing throws, both transactions are aborted. ret keeps
                // whatever value it reached before the throw.
                PropertyUtilities.abort(trans2);
                PropertyUtilities.abort(trans1);
            }
            finally
            {
                // Transactions are disposed in the reverse order to which they were started.
                PropertyUtilities.dispose(trans2);
                PropertyUtilities.dispose(trans1);
            }
            return ret;
        }
        #endregion
    }
}

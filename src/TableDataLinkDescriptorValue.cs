/*
 * Wraps a table so that two tables can be compared by the data links in their cells. The
 * constructor accepts only objects whose exact type is Table. Equals reads each table's collection
 * of data link ids, decides from the counts and the table size where it can, then compares the
 * link id of every cell in turn. Both collections are disposed in the finally block, on every
 * return path.
 */
using System;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class TableDataLinkDescriptorValue
    {
        public TableDataLinkDescriptorValue(object obj)
        {
            // Subclasses of Table do not match, so they fall through to the InvalidCastException.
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
        /// Delegates to Equals, so == compares data links rather than identity.
        /// </summary>
        public static bool operator ==(TableDataLinkDescriptorValue x, TableDataLinkDescriptorValue y)
        {
            // If both are null, or both are same instance, return true.
            if (((object)x) != null)
                return x.Equals(y);
            return ((object)y == null);
        }

        public static bool operator !=(TableDataLinkDescriptorValue x, TableDataLinkDescriptorValue y)
        {
            if (((object)x) != null)
                return !x.Equals(y);
            return ((object)y != null);
        }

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
            if (obj.GetType() != typeof(TableDataLinkDescriptorValue))
            {
                return false;
            }
            TableDataLinkDescriptorValue p = (TableDataLinkDescriptorValue)obj;
            if (null == p.Table)
            {
                return false;
            }

            // Return true if the contents of the tables are equivalent
            ObjectIdCollection thisTableDataLinks = Table.GetDataLink();
            ObjectIdCollection pTableDataLinks = p.Table.GetDataLink();
            try
            {
                // Two tables with no links at all are equal even if their size or text differs.
                if (thisTableDataLinks.Count == 0 && pTableDataLinks.Count == 0)
                    return true;


                // For example, one link against two ends the comparison as unequal, without
                // visiting any cell.
                if (thisTableDataLinks.Count != pTableDataLinks.Count)
                    return false;

                if (Table.Rows.Count != p.Table.Rows.Count || Table.Columns.Count != p.Table.Columns.Count)
                    return false;

                for (int rCnt = 0; rCnt < Table.Rows.Count; rCnt++)
                {
                    for (int cCnt = 0; cCnt < Table.Columns.Count; cCnt++)
                    {
                        ObjectId thisDL = Table.Cells[rCnt, cCnt].DataLink;
                        ObjectId pDL = p.Table.Cells[rCnt, cCnt].DataLink;

                        // Cells are compared by position, so the same links placed in other cells
                        // make the tables unequal.
                        if (!thisDL.Equals(pDL))
                        {
                            return false;
                        }
                    }
                }
            }
            finally
            {
                // The finally block runs on the early returns inside try as well, so both
                // collections are released on every path.
                PropertyUtilities.disposeOfObject(thisTableDataLinks);
                PropertyUtilities.disposeOfObject(pTableDataLinks);
            }

            return true;
        }
        #endregion
    }
}

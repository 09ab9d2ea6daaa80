using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The polyline vertex class.
    /// </summary>
    /// 
    public class PolylineVertex
    {
        #region Member Variables...

        /// <summary>
        /// The fields are set once by the constructor and have only getters, so a vertex is
        /// read-only after it is built.
        /// </summary>
        protected Point2d m_vertex;

        protected double m_startWidth;

        protected double m_endWidth;

        /// <summary>
        /// A vertex built with the default constructor reports SegmentType.Empty, a zero point and
        /// zero widths.
        /// </summary>
        protected SegmentType m_segmentType = SegmentType.Empty;

        #endregion

        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public PolylineVertex()
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="vertex">a point2d vertex.</param>
        /// <param name="startWidth">start width.</param>
        /// <param name="endWidth">end width.</param>
        /// <param name="type">Type of segment.</param>
        /// 
        public PolylineVertex(Point2d vertex, double startWidth, double endWidth, SegmentType type)
        {
            m_vertex = vertex;
            m_startWidth = startWidth;
            m_endWidth = endWidth;
            m_segmentType = type;
        }

        #endregion

        #region Public Method...

        /// <summary>
        /// X data.
        /// </summary>
        /// 
        /// <returns>The x member variable.</returns>
        /// 
        public double X
        {
            get
            {
                return m_vertex.X;
            }
        }

        /// <summary>
        /// Y data.
        /// </summary>
        /// 
        /// <returns>The y member variable.</returns>
        ///
        public double Y
        {
            get
            {
                return m_vertex.Y;
            }
        }

        /// <summary>
        /// Start width.
        /// </summary>
        /// 
        /// <returns>The start width member variable.</returns>
        /// 
        public double StartWidth
        {
            get
            {
                return m_startWidth;
            }
        }

        /// <summary>
        /// End width.
        /// </summary>
        /// 
        /// <returns>The end width member variable.</returns>
        /// 
        public double EndWidth
        {
            get
            {
                return m_endWidth;
            }
        }

        /// <summary>
        /// The type of segment.
        /// </summary>
        /// 
        /// <returns>The segment type member variable.</returns>
        /// 
        public SegmentType SegmentType
        {
            get
            {
                return m_segmentType;
            }
        }

        #endregion
    }
}

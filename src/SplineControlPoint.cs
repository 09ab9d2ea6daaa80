using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Control Points (CP) for the NUBS.
    /// </summary>
    /// 
    public class SplineControlPoint
    {
        #region Member Variables...

        protected Point3d m_vertex;

        /// <summary>
        /// The weight is stored as it was passed in, with no check on its sign.
        /// </summary>
        protected double m_weight;

        #endregion

        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public SplineControlPoint()
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="vertex">a point3d vertex.</param>
        /// <param name="weight">weight.</param>
        /// 
        public SplineControlPoint(Point3d vertex, double weight)
        {
            m_vertex = vertex;
            // Point and weight are stored together so each row shows the coordinates next to the
            // weight at the same index.
            m_weight = weight;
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
        /// Z data.
        /// </summary>
        /// 
        /// <returns>The z member variable.</returns>
        ///
        public double Z
        {
            get
            {
                return m_vertex.Z;
            }
        }

        /// <summary>
        /// Weight of CP. This value must be positive.
        /// </summary>
        /// 
        /// <returns>The weight member variable.</returns>
        /// 
        public double Weight
        {
            get
            {
                return m_weight;
            }
        }
        #endregion
    }
}

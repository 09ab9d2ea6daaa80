using System.Collections.Generic;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The class that contains the collection of SplineControlPoint.
    /// </summary>
    /// 
    public class SplineControlPointCollection : List<SplineControlPoint>
    {
        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public SplineControlPointCollection()
            : base()
        {
        }
    }
}

using System.Collections.Generic;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The class that contains the collection of polyline vertex.
    /// </summary>
    /// 
    public class PolylineVertexCollection : List<PolylineVertex>
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        ///
        public PolylineVertexCollection()
            : base()
        { 
        }

        #endregion
    }
}

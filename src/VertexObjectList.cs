using System.Collections.Generic;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The class that contains a list of vertex objects.
    /// </summary>
    /// 
    public class VertexObjectList : List<object>
    {
        /// <summary>
        /// Holds whatever items an enumerable entity yields, untyped, so one list type can carry
        /// vertices of either 2D or 3D polylines.
        /// </summary>
        public VertexObjectList()
            : base()
        { 
            // default constructor
        }
    }
}

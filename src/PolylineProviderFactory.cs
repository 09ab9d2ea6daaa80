using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Polyline property provider factory class.
    /// </summary>
    /// 
    public class PolylineProviderFactory : _GPropertyProviderFactory<PolylinePropertyProvider, Polyline>
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        ///
        public PolylineProviderFactory()
            : base(PropertyCollectionBehaviorType.Hybrid)
        {
        }

        #endregion
    }
}

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Polyline2d property provider factory class.
    /// </summary>
    /// 
    public class Polyline2dProviderFactory : _GPropertyProviderFactory<Polyline2dPropertyProvider, Polyline2d>
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        ///
        public Polyline2dProviderFactory()
            : base(PropertyCollectionBehaviorType.Hybrid)
        { 
        }

        #endregion
    }
}

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Polyline3d property provider factory class.
    /// </summary>
    /// 
    public class Polyline3dProviderFactory : _GPropertyProviderFactory<Polyline3dPropertyProvider, Polyline3d>
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        ///
        public Polyline3dProviderFactory()
            : base(PropertyCollectionBehaviorType.Hybrid)
        { 
        }

        #endregion
    }
}

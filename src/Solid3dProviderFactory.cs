using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Solid3d property provider factory class.
    /// </summary>
    /// 
    public class Solid3dProviderFactory : _GPropertyProviderFactory<Solid3dPropertyProvider, Solid3d>
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        ///
        public Solid3dProviderFactory()
            : base(PropertyCollectionBehaviorType.Hybrid)
        { 
        }

        #endregion
    }
}

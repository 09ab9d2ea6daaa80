using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Solid2d property provider factory class.
    /// </summary>
    /// 
    public class Solid2dPropertyProviderFactory : _GPropertyProviderFactory<Solid2dPropertyProvider, Solid>
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        ///
        public Solid2dPropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.Hybrid)
        { 
        }

        #endregion
    }
}

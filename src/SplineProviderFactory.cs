using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Spline property provider factory class.
    /// </summary>
    /// 
    public class SplineProviderFactory : _GPropertyProviderFactory<SplinePropertyProvider, Spline>
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        ///
        public SplineProviderFactory()
            : base(PropertyCollectionBehaviorType.Hybrid)
        { 
        }

        #endregion
    }
}

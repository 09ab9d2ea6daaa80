using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Surface property provider factory class.
    /// </summary>
    /// 
    public class SurfaceProviderFactory : _GPropertyProviderFactory<SurfacePropertyProvider, Autodesk.AutoCAD.DatabaseServices.Surface>
    {
        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        ///
        public SurfaceProviderFactory()
            : base(PropertyCollectionBehaviorType.Hybrid)
        { 
        }

        /// <summary>
        /// Determines whether it is valid.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// 
        /// <returns>true or false.</returns>
        /// 
        protected override bool isValid(object obj)
        {
            // The extra true flag is passed to the base check for every surface object this
            // factory is asked about.
            return base.isValid(obj, true);
        }
        #endregion
    }
}

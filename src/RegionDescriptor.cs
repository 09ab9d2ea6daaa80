using System;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The abstract base class for Region descriptor class.
    /// </summary>
    /// 
    public abstract class RegionDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        #region Protected And Private Methods...

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="acadRegion">A region.</param>
        /// 
        /// <returns>The string.</returns>
        /// 
        protected abstract object getValue(Region acadRegion);

        #endregion

        #region Constructor...

        /// <summary>
        /// The constructor.
        /// </summary>
        /// 
        public RegionDescriptor()
            : base()
        {
            // Each subclass supplies its own value through getValue; this base only checks the
            // type and casts.
            ValueProvider = this;
        }

        #endregion

        #region Public Methods...

        /// <summary>
        /// The property value.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// 
        /// <returns>The system.object.</returns>
        /// 
        public virtual object getPropertyValue(object obj)
        {
            // A non-Region input gets null, and getValue is never called for it.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
            {
                return null;
            }

            // The cast cannot fail here because of the type check above, so getValue gets a
            // non-null Region.
            Region region = obj as Region;
            return getValue(region);
        }

        /// <summary>
        /// The supported class type.
        /// </summary>
        /// 
        /// <returns>TypeOf Region.</returns>
        /// 
        public System.Type supportedClassType()
        {
            return typeof(Autodesk.AutoCAD.DatabaseServices.Region);
        }

        #endregion
    }
}

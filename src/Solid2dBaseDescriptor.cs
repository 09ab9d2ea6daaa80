using System;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The solid2d abstract base descriptor class.
    /// </summary>
    /// 
    public abstract class Solid2dBaseDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        #region Protected And Private Methods...

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="acadSolid">An acadSolid.</param>
        /// 
        /// <returns>The system.object.</returns>
        /// 
        protected abstract object getValue(AcadSolid acadSolid);

        #endregion

        #region Constructor...

        /// <summary>
        /// The Solid2dBaseDescriptor class constructor.
        /// </summary>
        ///
        public Solid2dBaseDescriptor()
            : base()
        {
            // The value comes from the COM AcadSolid object, not from the managed Solid.
            ValueProvider = this;
        }

        #endregion

        #region Public Methods...

        /// <summary>
        /// Gets the property value.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// 
        /// <returns>The system.object.</returns>
        /// 
        public virtual object getPropertyValue(object obj)
        {
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
            {
                return null;
            }

            Solid solid = obj as Solid;
            // If AcadObject is not an AcadSolid this gives null, and getValue must handle a null
            // argument.
            AcadSolid acadSolid = solid.AcadObject as AcadSolid;

            return getValue(acadSolid);
        }

        /// <summary>
        /// The supported class type.
        /// </summary>
        /// 
        /// <returns>Typeof Solid.</returns>
        /// 
        public System.Type supportedClassType()
        {
            return typeof(Autodesk.AutoCAD.DatabaseServices.Solid);
        }
        #endregion
    }
}

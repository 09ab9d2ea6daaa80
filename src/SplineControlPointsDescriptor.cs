/*
 * Builds a "Control points" property for Spline entities as a SplineControlPointCollection,
 * pairing each control point's 3D position with its weight. The descriptor is its own value
 * provider, and getPropertyValue checks the target against supportedClassType before casting.
 */
using System;
using System.Text;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The spline control points property descriptor class.
    /// </summary>
    /// 
    public class SplineControlPointsDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        #region Constructor...

        /// <summary>
        /// The SplineControlPointsDescriptor class constructor.
        /// </summary>
        ///
        public SplineControlPointsDescriptor()
            : base()
        {
            Name = "Control points";
            DisplayName = StringResourceManager.GetString("Spline.ControlPoints");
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
            // Targets not derived from Spline return null before the cast is attempted.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
            {
                return null;
            }

            Spline spline = obj as Spline;
            int numControlPoints = spline.NumControlPoints;
            // A spline reporting zero control points gives null instead of an empty collection.
            if (numControlPoints <= 0)
            {
                return null;
            }

            SplineControlPointCollection collection = new SplineControlPointCollection();
            // Position and weight are read at the same index; with 4 control points, entries 0 to
            // 3 each pair GetControlPointAt(i) with WeightAt(i).
            for (int i = 0; i < numControlPoints; i++)
            {
                collection.Add(new SplineControlPoint(spline.GetControlPointAt(i), spline.WeightAt(i)));
            }

            return collection;
        }

        /// <summary>
        /// The supported system type.
        /// </summary>
        /// 
        /// <returns>Typeof Spline.</returns>
        /// 
        public System.Type supportedClassType()
        {
            return typeof(Autodesk.AutoCAD.DatabaseServices.Spline);
        }

        #endregion
    }
}

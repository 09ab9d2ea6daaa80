/*
 * Builds a "Vertices" property for Polyline entities as a PolylineVertexCollection, one
 * PolylineVertex per vertex holding its 2D point, start and end widths and segment type. The
 * descriptor is its own value provider, and getPropertyValue checks the target against
 * supportedClassType before reading it.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Polyline vertices property descriptor class.
    /// </summary>
    /// 
    public class PolylineVerticesDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        #region Constructor...

        /// <summary>
        /// The PolylineVerticesDescriptor class constructor.
        /// </summary>
        ///
        public PolylineVerticesDescriptor()
            : base()
        {
            Name = "Vertices";
            DisplayName = StringResourceManager.Vertices;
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
            // Only targets that pass the derivation check against Polyline reach the cast below;
            // any other target gives null.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
            {
                return null;
            }

            Polyline pl = obj as Polyline;
            int numVertices = pl.NumberOfVertices;
            // A polyline reporting zero vertices returns null rather than an empty collection.
            if (numVertices <= 0)
            {
                return null;
            }

            PolylineVertexCollection collection = new PolylineVertexCollection();
            // Index i is read from all four accessors, so one entry holds matching data; a
            // polyline with 3 vertices yields entries for indices 0, 1 and 2 in that order.
            for (int i = 0; i < numVertices; i++)
            {
                collection.Add(new PolylineVertex(pl.GetPoint2dAt(i), pl.GetStartWidthAt(i), pl.GetEndWidthAt(i), pl.GetSegmentType(i)));
            }

            return collection;
        }

        /// <summary>
        /// The supported system type.
        /// </summary>
        /// 
        /// <returns>Typeof Polyline.</returns>
        /// 
        public System.Type supportedClassType()
        {
            return typeof(Autodesk.AutoCAD.DatabaseServices.Polyline);
        }

        #endregion
    }
}

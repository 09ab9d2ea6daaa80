/*
 * Exposes a "Vertices" property whose value comes from walking any IEnumerable target and copying
 * each element into a VertexObjectList. The descriptor registers itself as its own value provider,
 * so the property framework calls getPropertyValue with the target object. Targets that are not
 * enumerable and sequences that yield nothing both give null rather than an empty list.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The enumerable vertices property descriptor class.
    /// </summary>
    /// 
    public class EnumerableVerticesPropertyDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        #region Constructor...

        /// <summary>
        /// The EnumerableVerticesPropertyDescriptor class constructor.
        /// </summary>
        ///
        public EnumerableVerticesPropertyDescriptor()
            : base()
        {
            Name = "Vertices";
            DisplayName = StringResourceManager.Vertices;
            // Registering itself means getPropertyValue below supplies the value shown for this
            // descriptor.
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
            if (!(obj is IEnumerable))
            {
                return null;
            }

            IEnumerable enumerableObj = obj as IEnumerable;
            IEnumerator enumerator = enumerableObj.GetEnumerator();
            VertexObjectList vertexObjList = new VertexObjectList();

            while (enumerator.MoveNext())
            {
                try
                {
                    // An InvalidCastException while taking or adding the current element skips
                    // only that element and the walk goes on; three elements with the second
                    // failing give a two-item list.
                    vertexObjList.Add(enumerator.Current);
                }
                catch (InvalidCastException)
                { 
                    // Ignoring...
                }
            }

            // Release the reference...
            PropertyUtilities.disposeOfObject(enumerator);

            // An empty list is reported as null, so callers see the same result for empty and
            // non-enumerable input.
            if (vertexObjList.Count > 0)
            {
                return vertexObjList;
            }

            return null;
        }

        #endregion
    }
}

/*
 * Extends the vertex-list descriptor so that the vertices it reads follow annotation scale
 * support. The base descriptor reads the raw Point3dCollection.
 * Utilities.doesEntitySupportCannoscale then chooses between wrapping each vertex and filling the
 * result with placeholder entries.
 */
using System;
using PM = Autodesk.AutoCADApps.PropertyManagement;
using Geometry = Autodesk.AutoCAD.Geometry;


namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class _GAnnoPerScaleRepVerticesDescriptorInt<TTYPE> : _GGetVerticesPropertyDescriptorInt<TTYPE>
    {
        public _GAnnoPerScaleRepVerticesDescriptorInt(String name, LocalizableString locName)
            : base(name, locName) { }

        public _GAnnoPerScaleRepVerticesDescriptorInt(String name, LocalizableString locName, BuiltinType type, UserInterfaceEditorType editor)
            : base(name, locName, type, editor) { }

        private _GAnnoPerScaleRepVerticesDescriptorInt()
            : base("Dummy", new LocalizableString("Dummy")) { }

        /// <summary>
        /// Any raw value that is not a Point3dCollection, null included, gives null.
        /// </summary>
        public override Object getPropertyValue(Object obj)
        {
            Object rawValue = base.getPropertyValue(obj);
            if (rawValue is Geometry.Point3dCollection)
            {
                Geometry.Point3dCollection rawVertices = rawValue as Geometry.Point3dCollection;
                if (AnnoPerScaleRep.Utilities.doesEntitySupportCannoscale(obj))
                    return packageVertices(rawVertices);
                else
                    return packageUnsupportedScaleMessage(rawVertices);
            }
            return null;
        }

        /// <summary>
        /// Wraps each vertex in enumeration order, so index i of the result matches index i of the
        /// raw collection.
        /// </summary>
        private Object packageVertices(Geometry.Point3dCollection rawVertices)
        {
            var convertedCol = new AnnoPerScaleRep.Point3dCollection();
            var en = rawVertices.GetEnumerator();
            while (en.MoveNext())
            {
                convertedCol.Add(new AnnoPerScaleRep.Point3d(en.Current));
            }  
            return convertedCol;
         }

        /// <summary>
        /// Keeps the vertex count but hides the coordinates. For example, four raw vertices give
        /// four entries, all of them the same default-constructed AnnoPerScaleRep.Point3d.
        /// </summary>
        private Object packageUnsupportedScaleMessage(Geometry.Point3dCollection rawVertices)
        {
            var convertedCol = new AnnoPerScaleRep.Point3dCollection();
            var unsupportedMessageToken = new AnnoPerScaleRep.Point3d();

            // Because populateCollection adds one shared reference, every entry in the result is
            // the same object.
            AnnoPerScaleRep.Utilities.populateCollection(convertedCol,unsupportedMessageToken, rawVertices.Count);

            return convertedCol;
        }
    }
}

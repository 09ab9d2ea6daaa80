/*
 * Describes 3D face entities to the property system through an Area descriptor and a Vertices
 * descriptor. Both share a base that returns null for objects not derived from Face. Both collect
 * vertices by calling GetVertexAt with rising indices until it throws, so the exception is what
 * ends the loop. Area builds a temporary closed polyline through those points, reads its area and
 * disposes it. FaceProperties lists the two descriptors, and the provider and factory connect that
 * list to the property manager.
 */
using System;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using ErrorStatus = Autodesk.AutoCAD.Runtime.ErrorStatus;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    #region FaceDescriptor
    /// <summary>
    /// Base class of 3DFace related property descriptors
    /// </summary>
    public abstract class FaceDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        protected abstract object getValue(Face acad3DFace);

        public FaceDescriptor() : base()
        {
            this.ValueProvider = this;
        }

        #region IPropertyValueProvider Interface
        /// <summary>
        /// Returns null for null or non-Face input, so subclasses' getValue always gets a Face.
        /// </summary>
        public virtual object getPropertyValue(object obj)
        {
            if (ClassValidator.isDerivedFrom(obj, supportedClassType()) == false)
            {
                return null;
            }
            Face acad3DFace = obj as Face;
            return getValue(acad3DFace);
        }

        public System.Type supportedClassType()
        {
            return typeof(Face);
        }
        #endregion
    }
#endregion
    #region Face Property Descriptors
    /// <summary>
    /// Area property descriptor for 3DFace entity.
    /// </summary>
    public class FaceAreaDescriptor : FaceDescriptor
    {
        enum Constants
        {
            IDS_OPM_AREA = 253,
        }
        public FaceAreaDescriptor()
        {
            this.Name = "Area";
            LocalizableString localizedName = new LocalizableString(
                LocalizableString.CommonResourceDll.AcadPropertyManager,
                (uint)Constants.IDS_OPM_AREA);
            this.DisplayName = localizedName.LocalText;
            this.Description = this.DisplayName;
            this.UnitType = BuiltinType.Area;
            this.EditorType = Enum.GetName(typeof(UserInterfaceEditorType),
                                       UserInterfaceEditorType.NumericReadonly);
        }
        protected override object getValue(Face face)
        {
            double faceArea = 0.0;
            Point3dCollection facePoint = new Point3dCollection();
            try
            {
                // The loop has no exit condition; any exception from GetVertexAt stops it, and the
                // points collected so far are kept.
                for (short vertex = 0; true; vertex++)
                {
                    facePoint.Add(face.GetVertexAt(vertex));
                }
            }
            catch
            {
            }

            // The temporary polyline is closed, so the last vertex joins the first, and it is
            // never added to a database.
            Polyline3d facePolyline = new Polyline3d(Poly3dType.SimplePoly, facePoint, true);
            bool validArea = true;
            // If Area throws, null is returned instead of 0.0, so a failed computation is not
            // shown as a zero area.
            try
            {
                faceArea = facePolyline.Area;
            }
            catch
            {
                validArea = false;
            }
            // Disposal runs whether or not reading Area failed, because that exception has already
            // been caught.
            facePolyline.Dispose();
            if (validArea == true)
            {
                return faceArea;
            }
            else 
                return null;
        }
    }
    /// <summary>
    /// Vertices property descriptor for 3DFace entity.
    /// </summary>
    public class FaceVerticesDescriptor : FaceDescriptor
    {
        public FaceVerticesDescriptor()
        {
            this.Name = "Vertices";
            this.DisplayName = StringResourceManager.Vertices;
            this.Description = this.DisplayName;
        }
        protected override object getValue(Face face)
        {
            Point3dCollection facePoint = new Point3dCollection();

            // There is no directly-accessible property / list of vertices offered
            // on Face, so we have to ask for them one-by-one and catch an
            // exception when done
            try
            {
                for (short vertex = 0; true; vertex++)
                {
                    facePoint.Add(face.GetVertexAt(vertex));
                }
            }
            catch
            {
            }

            // The collection is returned as-is and may be empty if the first GetVertexAt call
            // throws.
            return facePoint;
        }
    }
#endregion
    #region FaceProperty
    /// <summary>
    /// Properties class of 3DFace entity.
    /// </summary>    
    public class FaceProperties : _GSimpleObjectProperties<Face>
    {
        internal enum Constants
        {
            IDS_OPM_3DFACE_NAME = 279,
        }
        public FaceProperties() : base() { }
        public FaceProperties(object obj) : base(obj) { }
        public FaceProperties(object obj, IObjectProperties parent) :
                                                 base(obj, parent) { }
       
        protected override string getLocalString()
        {
            LocalizableString localizedName = new LocalizableString(
                LocalizableString.CommonResourceDll.AcadPropertyManager,
                (uint)Constants.IDS_OPM_3DFACE_NAME);
            return localizedName.LocalText;
        }
        /// <summary>
        /// Order of addition is the order the two descriptors are listed.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new FaceAreaDescriptor());
            m_properties.Add(new FaceVerticesDescriptor());
        }
    }
#endregion
    #region FacePropertyProvider
    /// <summary>
    /// Property Provider for 3DFace entity. 
    /// </summary>
    public class FacePropertyProvider : _GSimplePropertyProvider<FaceProperties, Face>
    {
        public FacePropertyProvider(object obj1, object obj2,
                                    IPropertyProvider parentProvider) :
                        base(obj1, obj2, parentProvider) { }

        public FacePropertyProvider() : base() { }

        protected override string getLocalString()
        {
            // Unlike FaceProperties, this name is a literal and does not come from the resource
            // library.
            return "3D Face";
        }
    }
    #endregion
    #region FacePropertyProviderFactory
    /// <summary>
    /// A factory class for creating FacePropertyProvider objects.
    /// </summary>
    public class FacePropertyProviderFactory : _GPropertyProviderFactory<FacePropertyProvider, Face>
    {
        /// <summary>
        /// The IgnoreSubPropertyContainers behavior is passed to the base factory.
        /// </summary>
        public FacePropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.IgnoreSubPropertyContainers)
        {
        }
    }
    #endregion
}

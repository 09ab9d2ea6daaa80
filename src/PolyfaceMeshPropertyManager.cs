/*
 * Adds property support for PolyFaceMesh entities. The factory creates
 * PolyfaceMeshPropertyProvider, which supplies a PolyfaceMeshProperties collection, and that
 * collection holds one descriptor that enumerates the mesh's PolyFaceMeshVertex subentities as
 * "Vertices". PolyfaceMeshDescriptor is an abstract base for descriptors that compute a value
 * directly from the mesh. It registers itself as the value provider, filters by type and then
 * delegates to getValue.
 */
namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    using Autodesk.AutoCADApps.PropertyManagement;
    using Autodesk.AutoCAD.DatabaseServices;

    #region Geometry descriptors, factories, providers and classes
    #region Polyface mesh

    public abstract class PolyfaceMeshDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public PolyfaceMeshDescriptor()
        {
            // Without this assignment the framework would not route value reads to
            // getPropertyValue on this descriptor.
            ValueProvider = this;
        }

        /// <summary>
        /// Subclasses receive only objects that have passed the PolyFaceMesh type check in
        /// getPropertyValue.
        /// </summary>
        protected abstract object getValue(PolyFaceMesh acadPolyfaceMesh);

        public virtual object getPropertyValue(object obj)
        {
            // Objects that are not polyface meshes get null instead of a computed value.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
                return null;

            // After the check the as-cast yields a PolyFaceMesh, including for subclasses.
            PolyFaceMesh acadPolyfaceMesh = obj as PolyFaceMesh;

            return getValue( acadPolyfaceMesh );
        }

        public System.Type supportedClassType()
        {
            return typeof( PolyFaceMesh );
        }
    }

    // Property collection for a PolyfaceMesh
    public class PolyfaceMeshProperties : _GSimpleObjectProperties<PolyFaceMesh>
    {
        public PolyfaceMeshProperties()
        {
        }

        public PolyfaceMeshProperties( object obj )
            : base( obj )
        {
        }

        public PolyfaceMeshProperties( object obj, Autodesk.AutoCADApps.PropertyManagement.IObjectProperties parent )
            : base( obj, parent )
        {
        }

        /// <summary>
        /// Gets the static category name.
        /// </summary>
        /// <returns></returns>
        protected override string getLocalString()
        {
            // This is the same resource key the provider uses, so the category name and the
            // provider name stay identical.
            return StringResourceManager.GetString("PolyfaceMesh.Name");
        }

        protected override void addPropertyDescriptors()
        {
            // The generic descriptor is parameterized by entity type and vertex type; here the
            // vertex type is PolyFaceMeshVertex.
            m_properties.Add(
                new _GEnumVerticesPropertyDescriptor<PolyFaceMesh, PolyFaceMeshVertex>(
                    "Vertices",
                    new LocalizableString(StringResourceManager.Vertices)));
        }
    }

    public class PolyfaceMeshPropertyProvider : _GSimplePropertyProvider<PolyfaceMeshProperties, PolyFaceMesh>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PolyfaceMeshPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public PolyfaceMeshPropertyProvider()
            : base()
        {
        }

        protected override string getLocalString()
        {
            return StringResourceManager.GetString("PolyfaceMesh.Name");
        }
    }

    /// <summary>
    /// Properties factory
    /// </summary>
    public class PolyfaceMeshPropertyProviderFactory : _GPropertyProviderFactory<PolyfaceMeshPropertyProvider, PolyFaceMesh>
    {
        /// <summary>
        /// Passes Exclusive as the collection behavior, matching the other mesh and leader
        /// factories.
        /// </summary>
        public PolyfaceMeshPropertyProviderFactory()
            : base(Autodesk.AutoCADApps.PropertyCollectionBehaviorType.Exclusive)
        {
        }
    }
    #endregion
    #endregion
}

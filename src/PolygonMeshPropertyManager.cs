/*
 * Adds property support for PolygonMesh entities. The factory creates PolygonMeshPropertyProvider,
 * which supplies a PolygonMeshProperties collection, and that collection holds one descriptor that
 * enumerates the mesh's PolygonMeshVertex subentities as "Vertices". PolygonMeshDescriptor is an
 * abstract base for descriptors that compute a value directly from the mesh. It registers itself
 * as the value provider, filters by type and then delegates to getValue.
 */
namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    using Autodesk.AutoCADApps.PropertyManagement;
    using Autodesk.AutoCAD.DatabaseServices;

    #region Geometry descriptors, factories, providers and classes
    #region Polygon mesh

    public abstract class PolygonMeshDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public PolygonMeshDescriptor()
        {
            // Without this assignment the framework would not route value reads to
            // getPropertyValue on this descriptor.
            ValueProvider = this;
        }

        /// <summary>
        /// Subclasses receive only objects that have passed the PolygonMesh type check in
        /// getPropertyValue.
        /// </summary>
        protected abstract object getValue(PolygonMesh acadPolygonMesh);

        public virtual object getPropertyValue(object obj)
        {
            // Objects that are not polygon meshes get null instead of a computed value.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
                return null;

            // After the check the as-cast yields a PolygonMesh, including for subclasses.
            PolygonMesh acadPolygonMesh = obj as PolygonMesh;

            return getValue(acadPolygonMesh);
        }

        public System.Type supportedClassType()
        {
            return typeof(PolygonMesh);
        }
    }

    public class PolygonMeshProperties : _GSimpleObjectProperties<PolygonMesh>
    {
        public PolygonMeshProperties()
        {
        }

        public PolygonMeshProperties(object obj)
            : base(obj)
        {
        }

        public PolygonMeshProperties(object obj, Autodesk.AutoCADApps.PropertyManagement.IObjectProperties parent)
            : base(obj, parent)
        {
        }

        /// <summary>
        /// Gets the static category name.
        /// </summary>
        /// <returns></returns>
        protected override string getLocalString()
        {
            // This is the same resource key the provider uses, so both names stay identical.
            return StringResourceManager.GetString("PolygonMesh.Name");
        }

        protected override void addPropertyDescriptors()
        {
            // The generic descriptor is parameterized by entity type and vertex type; here the
            // vertex type is PolygonMeshVertex.
            m_properties.Add(
                new _GEnumVerticesPropertyDescriptor<PolygonMesh, PolygonMeshVertex>(
                    "Vertices",
                    new LocalizableString(StringResourceManager.Vertices)));
        }
    }

    public class PolygonMeshPropertyProvider : _GSimplePropertyProvider<PolygonMeshProperties, PolygonMesh>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PolygonMeshPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public PolygonMeshPropertyProvider()
            : base()
        {
        }

        protected override string getLocalString()
        {
            return StringResourceManager.GetString("PolygonMesh.Name");
        }
    }

    /// <summary>
    /// Properties factory
    /// </summary>
    public class PolygonMeshPropertyProviderFactory : _GPropertyProviderFactory<PolygonMeshPropertyProvider, PolygonMesh>
    {
        /// <summary>
        /// Passes Exclusive as the collection behavior, matching the polyface mesh factory.
        /// </summary>
        public PolygonMeshPropertyProviderFactory()
            : base(Autodesk.AutoCADApps.PropertyCollectionBehaviorType.Exclusive)
        {
        }
    }
    #endregion
    #endregion
}

/*
 * Registers property support for Leader entities. The factory creates LeaderPropertyProvider,
 * which supplies a LeaderProperties collection, and that collection builds the descriptors: a type
 * picklist, the arrowhead type, the associative flag and a per-scale vertex list. The provider and
 * the collection both take their display name from the "Leader.Name" resource string, so the two
 * labels match.
 */
namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.Leader
{
    using Autodesk.AutoCAD.DatabaseServices;

    public class LeaderProperties : _GSimpleObjectProperties<Leader>
    {
        public LeaderProperties() { }
        public LeaderProperties( object obj ) : base( obj ) { }
        public LeaderProperties( object obj, IObjectProperties parent ) : base( obj, parent ) { }
        protected override string getLocalString()
        {
            return StringResourceManager.GetString( "Leader.Name" );
        }
        protected override void addPropertyDescriptors()
        {
            m_properties.Add( new LeaderTypePropertyDescriptor() );
            m_properties.Add( new ArrowheadTypePropertyDescriptor() );
            m_properties.Add( new AssociativePropertyDescriptor() );
            // The per-scale vertex descriptor is generic over Leader. Its MethodNum is set to
            // "NumVertices" before it is added, so it is fully configured by the time the
            // collection holds it.
            _GAnnoPerScaleRepVerticesDescriptorInt<Leader> verticesDescriptor = new _GAnnoPerScaleRepVerticesDescriptorInt<Leader>( "Vertices", new LocalizableString( StringResourceManager.Vertices ) );
            verticesDescriptor.MethodNum = "NumVertices";
            m_properties.Add( verticesDescriptor );
        }
    }

    public class LeaderPropertyProvider : _GSimplePropertyProvider<LeaderProperties, Leader >
    {
        public LeaderPropertyProvider( object obj1, object obj2, IPropertyProvider parentProvider ) : base( obj1, obj2, parentProvider ) { }
        public LeaderPropertyProvider() { }
        protected override string getLocalString()
        {
            return StringResourceManager.GetString("Leader.Name");
        }
    }

    public class LeaderProviderFactory : _GPropertyProviderFactory<LeaderPropertyProvider, Leader >
    {
        public LeaderProviderFactory() : base( PropertyCollectionBehaviorType.Exclusive ) { }
    }

    public class LeaderTypePropertyDescriptor : AcadLeaderCOMPropertyDescriptor
    {
        /// <summary>
        /// The default constructor exposes the COM property "Type" under the "Common.Type" label.
        /// The other constructor lets a caller choose the property name and label while keeping the
        /// picklist type and editor.
        /// </summary>
        public LeaderTypePropertyDescriptor()
            : base( "Type", new LocalizableString(StringResourceManager.GetString("Common.Type")), BuiltinType.Picklist, UserInterfaceEditorType.Picklist )
        {
        }
        public LeaderTypePropertyDescriptor( string property, LocalizableString locName )
            : base( property, locName, BuiltinType.Picklist, UserInterfaceEditorType.Picklist )
        {
        }
        public override object getPropertyValue( object obj )
        {
            // Base must return a boxed LeaderType; the cast hands the picklist the enum type
            // rather than a plain object.
            return (LeaderType)base.getPropertyValue( obj );
        }
    }
}

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;


    /// <summary>
    /// Properties factory of the MText.
    /// </summary>
    public class MTextPropertyProviderFactory : _GPropertyProviderFactory<MTextPropertyProvider, MText>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MTextPropertyProviderFactory()
            : base( PropertyCollectionBehaviorType.Exclusive )
        {
        }

        /// <summary>
        /// Defines whether the object is valid or not.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        protected override bool isValid( object obj )
        {
            // Passing true accepts subclasses of MText as valid objects as well.
            return base.isValid( obj, true );
        }
    }

    /// <summary>
    /// Property provider for MText; it provides all the properties defined by MTextProperties class.
    /// </summary>
    public class MTextPropertyProvider : _GSimplePropertyProvider<MTextProperties, MText>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MTextPropertyProvider()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MTextPropertyProvider( bool supportsSubclassesForValidity ) : base( supportsSubclassesForValidity )
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MTextPropertyProvider( object obj1, object obj2, IPropertyProvider parentProvider )
            : base( obj1, obj2, parentProvider, false, true )
        {
        }

        /// <summary>
        /// Returns the name for the object.
        /// </summary>
        /// <returns></returns>
        internal static string getLocalizedName()
        {
            return StringResourceManager.GetString( "MText.Name" );
        }

        /// <summary>
        /// Gets the Name
        /// </summary>
        /// <returns></returns>
        protected override string getLocalString()
        {
            return getLocalizedName();
        }
    }

    /// <summary>
    /// Property collection for MText. This provides all the valid property descriptors for the selected MText.
    /// </summary>
    public class MTextProperties : _GSimpleObjectProperties<MText>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MTextProperties()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MTextProperties( object obj )
            : base( obj )
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MTextProperties( object obj, IObjectProperties parent )
            : base( obj, parent )
        {
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns></returns>
        protected override string getLocalString()
        {
            return MTextPropertyProvider.getLocalizedName();
        }

        /// <summary>
        /// Initializes the properties.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            // Each value is read through the annotation per-scale helpers, so the value of the
            // current scale representation is shown.
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(MText), "Attachment"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(MText), "Rotation"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(MText), "TextHeight"));
            m_properties.Add(new AnnoPerScaleRepBaseDescriptor(typeof(MText), "Width"));
            m_properties.Add(new AnnoPerScaleRepPoint3dDescriptor(typeof(MText), "Location"));
        }
    }
}

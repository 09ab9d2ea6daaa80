namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Interop.Common;
    using Autodesk.AutoCAD.Geometry;


    /// <summary>
    /// Properties factory of the MLeader.
    /// </summary>
    public class MLeaderPropertyProviderFactory : _GPropertyProviderFactory<MLeaderPropertyProvider, MLeader>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderPropertyProviderFactory()
            : base( PropertyCollectionBehaviorType.Exclusive )
        {
        }
    }

    /// <summary>
    /// Property provider for MLeader; it provides all the properties defined by MLeaderProperties class.
    /// </summary>
    public class MLeaderPropertyProvider : _GSimplePropertyProvider<MLeaderProperties, MLeader>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderPropertyProvider()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderPropertyProvider( object obj1, object obj2, IPropertyProvider parentProvider )
            : base( obj1, obj2, parentProvider )
        {
        }

        /// <summary>
        /// Returns the name for the object.
        /// </summary>
        /// <returns></returns>
        internal static string getLocalizedName()
        {
            return StringResourceManager.GetString( "MLeader.Name" );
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
    /// Property collection for MLeader. This provides all the valid property descriptors for the selected MLeader.
    /// </summary>
    public class MLeaderProperties : _GSimpleObjectProperties<MLeader>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderProperties()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderProperties( object obj )
            : base( obj )
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderProperties( object obj, IObjectProperties parent )
            : base( obj, parent )
        {
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns></returns>
        protected override string getLocalString()
        {
            return MLeaderPropertyProvider.getLocalizedName();
        }

        /// <summary>
        /// Initializes the properties.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            // The order of these additions is the order in which the properties are listed.
            m_properties.Add( new MLeaderVerticesDescriptor() );
            m_properties.Add( new AnnoPerScaleRepPoint3dDescriptor(typeof(MLeader) , "TextLocation") );
            m_properties.Add( new MLeaderTextContentDescriptor() );
            m_properties.Add( new MLeaderTextWidthDescriptor() );
            m_properties.Add( new MLeaderTextRotationDescriptor() );
            m_properties.Add( new MLeaderTextJustifyDescriptor() );
            m_properties.Add( new MLeaderBlockAttributesDescriptor() );
            m_properties.Add( new AnnoPerScaleRepBaseDescriptor(typeof(MLeader) , "TextHeight") );
        }
    }

    /// <summary>
    /// Factory to create property providers for MLeader Block attributes.
    /// </summary>
    public class MLeaderAttributeCollectionProviderFactory : _GPropertyProviderFactory<DisposableCollectionPropertyProvider, MLeaderBlockAttributeCollection>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderAttributeCollectionProviderFactory()
            : base( PropertyCollectionBehaviorType.Inclusive )
        {
        }
    }


    /// <summary>
    /// Base class for MLeader property descriptors.
    /// </summary>
    public abstract class MLeaderDescriptorBase : SimplePropertyDescriptor, IPropertyValueProvider
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderDescriptorBase()
        {
            // The descriptor acts as its own value provider, so getPropertyValue below is what
            // gets called.
            ValueProvider = this;
        }

        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        /// <param name="mleader"></param>
        /// <returns></returns>
        protected abstract object getValue( MLeader mleader );

        /// <summary>
        /// Returns the value for the property.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public virtual object getPropertyValue( object obj )
        {
            // Objects that are not MLeader give null, so getValue in subclasses always receives an
            // MLeader.
            if ( !ClassValidator.isDerivedFrom( obj, supportedClassType() ) )
                return null;

            MLeader mLeader = obj as MLeader;

            return getValue( mLeader );
        }

        /// <summary>
        /// Returns the supported class type for the current property, in this case it is MLeader.
        /// </summary>
        /// <returns></returns>
        public System.Type supportedClassType()
        {
            return typeof( MLeader );
        }

        /// <summary>
        /// Returns true if the MLeader contains MText as the content type.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        internal static bool hasMText( object obj )
        {
            if ( !ClassValidator.isDerivedFrom( obj, typeof( MLeader ) ) )
                return false;

            MLeader ml = obj as MLeader;

            // Text descriptors use this check to return null unless the content is MText.
            return ml.ContentType == ContentType.MTextContent;
        }

        /// <summary>
        /// Returns true if MLeader has block as content type.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        internal static bool hasBlock( object obj )
        {
            if ( !ClassValidator.isDerivedFrom( obj, typeof( MLeader ) ) )
                return false;

            MLeader ml = obj as MLeader;
            return ml.ContentType == ContentType.BlockContent;
        }
    }

    /// <summary>
    /// MLeader property descriptor to returns the collection of all the 3D vertices of the Leader.
    /// </summary>
    public class MLeaderVerticesDescriptor : MLeaderDescriptorBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderVerticesDescriptor()
        {
            Name = "Vertices";
            DisplayName = StringResourceManager.Vertices;
        }

        /// <summary>
        /// Gets the value of the property i.e., the collection of 3D points of the vertices for the MLeader.
        /// </summary>
        /// <param name="mleader"></param>
        /// <returns></returns>
        protected override object getValue( MLeader mleader)
        {
            // Real vertex positions are added only for entities that support annotation scaling;
            // otherwise each slot holds a default point, and the count still matches the real
            // vertices.
            bool bIsCannoscale = CustomPropertyProviders.AnnoPerScaleRep.Utilities.doesEntitySupportCannoscale(mleader);
            CustomPropertyProviders.AnnoPerScaleRep.Point3dCollection p3dCol = new CustomPropertyProviders.AnnoPerScaleRep.Point3dCollection();
            int leaderLineCount = mleader.LeaderLineCount;
            int vertexCnt = 0;
            CustomPropertyProviders.AnnoPerScaleRep.Point3d p3d = new CustomPropertyProviders.AnnoPerScaleRep.Point3d();
            // Vertices from all leader lines are flattened into one collection, line by line; for
            // example, two lines with 3 and 2 vertices give 5 entries.
            for (int i = 0; i < leaderLineCount; i += 1)
            {
                vertexCnt = mleader.VerticesCount(i);
                for (int j = 0; j < vertexCnt; j += 1)
                {
                    if (bIsCannoscale)
                        p3dCol.Add(new CustomPropertyProviders.AnnoPerScaleRep.Point3d(mleader.GetVertex(i, j)));
                    else
                        p3dCol.Add(p3d);
                }
            }

            return p3dCol;
        }
    }

    /// <summary>
    /// MLeader property descriptor to get the text contents of the MText used for default contents in Leader.
    /// </summary>
    public class MLeaderTextContentDescriptor : MLeaderDescriptorBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderTextContentDescriptor()
        {
            Name = "TextContents";
            DisplayName = StringResourceManager.GetString( "MLeader.MTextContents" );
            Description = DisplayName;
        }

        /// <summary>
        /// Returns the value of the property i.e., text contents of the MText used for the contents of the MLeader.
        /// </summary>
        /// <param name="mleader"></param>
        /// <returns></returns>
        protected override object getValue( MLeader mleader )
        {
            if ( hasMText( mleader ) )
            {
                // The MText obtained here is disposed once its contents are read, so the string is
                // copied out before Dispose is called.
                MText txt = mleader.MText;
                if ( txt != null )
                {
                    string Contents = txt.Contents;
                    txt.Dispose();
                    return Contents;
                }
            }

            // Null means no MText content, which the palette shows as an absent value.
            return null;
        }
    }

    /// <summary>
    /// MLeader property descriptor to get/set the Justification value of MText used as contents in Leader.
    /// </summary>
    public class MLeaderTextJustifyDescriptor : _GCOMPropertyDescriptor<MLeader, AcadMLeader>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderTextJustifyDescriptor()
            : base( "TextJustify", new LocalizableString( StringResourceManager.GetString( "MLeader.TextJustify" ) ), Autodesk.AutoCADApps.BuiltinType.Picklist, Autodesk.AutoCADApps.UserInterfaceEditorType.Picklist )
        {
        }

        /// <summary>
        /// Returns the text justification value for the Mleader.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override object getPropertyValue( object obj )
        {
            if ( MLeaderDescriptorBase.hasMText( obj ) )
            {
                // The COM value is cast to AttachmentPoint only when it is non-null, because
                // casting null to an enum would throw.
                object val = base.getPropertyValue( obj );
                if ( val != null )
                    return (AttachmentPoint)val;
                else
                    return val;
            }

            return null;
        }
    }

    /// <summary>
    /// MLeader property descriptor to get/set the text rotation of the MText used as text contents.
    /// </summary>
    public class MLeaderTextRotationDescriptor : _GCOMPropertyDescriptor<MLeader, AcadMLeader>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderTextRotationDescriptor()
            : base( "TextRotation", new LocalizableString( StringResourceManager.GetString( "MLeader.TextRotation" ) ), Autodesk.AutoCADApps.BuiltinType.Angle, Autodesk.AutoCADApps.UserInterfaceEditorType.Angle )
        {
        }

        /// <summary>
        /// Returns the text rotation value of the MText used as text content.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override object getPropertyValue( object obj )
        {
            // Rotation is only meaningful for MText content, so block content gives null.
            if ( !MLeaderDescriptorBase.hasMText( obj ) )
                return null;

            return base.getPropertyValue( obj );
        }
    }

    /// <summary>
    /// MLeader property descriptor to get/set the text width of the MText used as text contents.
    /// </summary>
    public class MLeaderTextWidthDescriptor : _GCOMPropertyDescriptor<MLeader, AcadMLeader>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderTextWidthDescriptor()
            : base( "TextWidth", new LocalizableString( StringResourceManager.GetString( "MLeader.TextWidth" ) ), Autodesk.AutoCADApps.BuiltinType.Distance, Autodesk.AutoCADApps.UserInterfaceEditorType.Distance )
        {
        }

        /// <summary>
        /// Returns the text width of the MText used as text content.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override object getPropertyValue( object obj )
        {
            // Width is only meaningful for MText content, so block content gives null.
            if ( !MLeaderDescriptorBase.hasMText( obj ) )
                return null;

            return base.getPropertyValue( obj );
        }
    }

    /// <summary>
    /// MLeader property descriptor to get the collection of attributes of the block used as contents in Leader.
    /// Each of the attributes are read only and are displayed inside the expandable parent "Attributes" descriptor.
    /// To modify the attribute value it is recommended to edit the block itself.
    /// </summary>
    public class MLeaderBlockAttributesDescriptor : MLeaderDescriptorBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MLeaderBlockAttributesDescriptor()
        {
            Name = "Attributes";
            DisplayName = StringResourceManager.GetString( "MLeader.BlockReference.Attributes" );
        }

        /// <summary>
        /// Returns the collection of attributes of all the attributes of the block.
        /// </summary>
        /// <param name="mleader"></param>
        /// <returns></returns>
        protected override object getValue( MLeader mleader )
        {
            // The collection owns the AttributeReference objects it gathers and disposes them.
            MLeaderBlockAttributeCollection attributes = new MLeaderBlockAttributeCollection();
            ObjectId Id = mleader.BlockContentId;
            // MLeaders without block content have a null id and skip the transaction.
            if ( !Id.IsNull )
            {
                TransactionManager tm = PropertyUtilities.getTransactionManager( Id );
                Transaction trans = PropertyUtilities.startTransaction( tm );
                try
                {
                    DBObject obj = PropertyUtilities.getObject( Id, tm );
                    if ( obj is BlockTableRecord )
                        collectAttributes( mleader, obj as BlockTableRecord, ref attributes );

                    PropertyUtilities.commit( trans );
                }
                catch
                {
                    // A failure while collecting is swallowed, and whatever was added before the
                    // failure is still returned.
                    PropertyUtilities.abort( trans );
                }
                finally
                {
                    PropertyUtilities.dispose( trans );
                }
            }

            // An empty collection becomes null, so no empty Attributes node is shown.
            return (attributes.Count > 0) ? attributes : null;
        }

        /// <summary>
        /// Collects the attribute references for an MLeader provided the block contents of the MLeader.
        /// </summary>
        /// <param name="mleader"></param>
        /// <param name="btr"></param>
        /// <param name="attributes"></param>
        private void collectAttributes( MLeader mleader, BlockTableRecord btr, ref MLeaderBlockAttributeCollection attributes)
        {
            // The collection is cleared first so that a reused collection does not keep stale
            // references.
            attributes.Clear();
            if ( btr.HasAttributeDefinitions )
            {
                // Every entity in the block record is enumerated, not only attribute definitions,
                // and ids with no matching attribute are skipped.
                System.Collections.IEnumerator attDefEnumerator = btr.GetEnumerator();
                while ( attDefEnumerator.MoveNext() )
                {
                    ObjectId Id = PropertyUtilities.getObjectId( attDefEnumerator.Current );
                    AttributeReference attRef = null;
                    try
                    {
                        attRef = mleader.GetBlockAttribute( Id );
                    }
                    catch ( Autodesk.AutoCAD.Runtime.Exception ex )
                    {
                        // KeyNotFound only means this entity has no attribute on the MLeader, so
                        // it is skipped; any other error is rethrown to the caller's catch.
                        if ( ex.ErrorStatus != Autodesk.AutoCAD.Runtime.ErrorStatus.KeyNotFound )
                            throw;
                    }

                    if ( attRef != null )
                        attributes.Add( attRef );
                }

                // The enumerator is released explicitly because it comes from the block table
                // record.
                PropertyUtilities.disposeOfObject( attDefEnumerator );
            }
        }
    }

    /// <summary>
    /// This class is a collection of attributes for the MLeader.
    /// </summary>
    public class MLeaderBlockAttributeCollection : System.Collections.Generic.List<AttributeReference>, System.IDisposable
    {
        /// <summary>
        /// The finalizer disposes any references that were not released through Dispose.
        /// </summary>
        ~MLeaderBlockAttributeCollection()
        {
            Dispose();
            Clear();
        }
        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            // The references are disposed but left in the list, so the list still contains
            // disposed objects after this call.
            foreach ( AttributeReference attRef in this )
                PropertyUtilities.disposeOfObject( attRef );
        }
    }
}

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    using Autodesk.AutoCAD.DatabaseServices;

    /// <summary>
    /// This class is a base class that implements common properties for all Mlines that
    /// we want to surface.
    /// </summary>
    public abstract class MlineDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public MlineDescriptor()
        {
            // The descriptor acts as its own value provider, so getPropertyValue below supplies
            // the value.
            ValueProvider = this;
        }
        #endregion

        /// <summary>
        /// Gets the value of the property descriptor instance.
        /// </summary>
        /// <param name="acadMline"></param>
        /// <returns></returns>
        protected abstract object getValue(Mline acadMline);

        /// <summary>
        /// Gets the value of the property.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public virtual object getPropertyValue(object obj)
        {
            // Objects that are not Mline give null before getValue is reached.
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
                return null;

            Mline acadMline = obj as Mline;

            return getValue(acadMline);
        }

        /// <summary>
        /// Returns the supported class type for the current property.
        /// </summary>
        /// <returns></returns>
        public System.Type supportedClassType()
        {
            return typeof(Mline);
        }
    }

    /// <summary>
    /// PropertyDescriptor for Mline length.
    /// </summary>
    public class MlineLengthDescriptor : MlineDescriptor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MlineLengthDescriptor()
        {
            this.Name = "Length";
            this.DisplayName = StringResourceManager.GetString( "Common.Length" );
            this.Description = this.DisplayName;
            this.UnitType = BuiltinType.Distance;
            this.EditorType = UserInterfaceEditorType.Distance.ToString();
        }


        ///<summary>
        /// Sums the distances between consecutive vertices of the Mline.
        /// </summary>
        /// <param name="mline"></param> 
        /// <returns> object</returns>
        protected override object getValue(Mline mline)
        {
            if (mline == null)
                return null;

            double length = 0.0;
            Autodesk.AutoCAD.Geometry.Point3d p1, p2;
            p2 = new Autodesk.AutoCAD.Geometry.Point3d();
            bool bStart = false;
            int iCount = mline.NumberOfVertices;
            for (int i = 0; i < iCount; i++)
            {
                p1 = mline.VertexAt(i);
                // The first vertex has no predecessor, so it only seeds p2.
                if (bStart)
                {
                    length += p2.DistanceTo(p1);
                }
                bStart = true;
                p2 = p1;
            }

            return length;
        }
    }

    /// <summary>
    /// This class provides the properties for Mline.
    /// </summary>
    /// <example>
    /// The code snippet shows how to use these classes in a User Exit.
    /// <code>
    /// using System;
    /// using System.Collections.Generic;
    /// using Autodesk.AutoCADApps.PropertyManagement;
    /// using Autodesk.AutoCAD.DatabaseServices;
    /// 
    /// public class LineProperties : _GSimpleObjectProperties&lt;Line&gt; 
    ///{
    ///    protected override void addPropertyDescriptors()
    ///    {
    ///        m_properties.Add(new LineLengthDescriptor());
    ///    }
    ///}
    /// </code>
    /// </example>

    public class MlineProperties : _GSimpleObjectProperties<Mline>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MlineProperties()
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="obj"></param>
        public MlineProperties(object obj)
            : base(obj)
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="parent"></param>
        public MlineProperties(object obj, IObjectProperties parent)
            : base(obj, parent)
        {

        }

        /// <summary>
        /// Gets the category name.
        /// </summary>
        /// <returns></returns>
        protected override string getLocalString()
        {
            return StringResourceManager.GetString("MLine.Name");
        }

        /// <summary>
        /// Initializes the properties.
        /// </summary>
        protected override void addPropertyDescriptors()
        {
            m_properties.Add(new MlineLengthDescriptor());
            // The vertex descriptor enumerates the Mline vertices through the generic vertices
            // helper.
            _GGetVerticesPropertyDescriptorInt<Mline> verticesProperty = new _GGetVerticesPropertyDescriptorInt<Mline>("Vertices", new LocalizableString(StringResourceManager.Vertices));
            m_properties.Add(verticesProperty);
        }

    }

    /// <summary>
    /// This class is used to create property providers to manage the properties
    /// of Mline Entity.
    /// </summary>
    public class MlinePropertyProviderFactory : _GPropertyProviderFactory<MlinePropertyProvider, Mline>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MlinePropertyProviderFactory()
            : base(Autodesk.AutoCADApps.PropertyCollectionBehaviorType.Exclusive)
        {
        }
    }

    /// <summary>
    /// Property provider for the Mline entity; it provides all the properties defined by the MLineProperties class to the consumer.
    /// </summary>
    public class MlinePropertyProvider : _GSimplePropertyProvider<MlineProperties, Mline>
    {
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public MlinePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MlinePropertyProvider()
        {
        }
        #endregion
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <returns></returns>
        protected override string getLocalString()
        {
            return StringResourceManager.GetString("MLine.Name");
        }
    }
}

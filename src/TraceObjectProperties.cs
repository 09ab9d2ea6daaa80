/*
 * Describes the properties of a Trace entity for the property system. Besides what the generic
 * base supplies, it adds one "Vertices" descriptor that reads points through the entity's
 * GetPointAt method. The localized "Trace.Name" string labels the set.
 */
using Autodesk.AutoCADApps;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders;
using Autodesk.AutoCAD.DatabaseServices;


namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{	
    public class TraceObjectProperties : _GSimpleObjectProperties<Trace>
	{
        public TraceObjectProperties() 
            : base()
        { }

        public TraceObjectProperties(object obj) 
            : base(obj) 
        { }

        public TraceObjectProperties(object obj, IObjectProperties parent) 
            : base(obj, parent) 
        { }      

        protected override string getLocalString() { return StringResourceManager.GetString("Trace.Name"); }
        protected override void addPropertyDescriptors()
        {
            _GGetVerticesPropertyDescriptorShort<Trace> getVerticesProp = new _GGetVerticesPropertyDescriptorShort<Trace>("Vertices", new LocalizableString(StringResourceManager.Vertices));
            // The descriptor fetches each vertex by calling the method with this name.
            getVerticesProp.MethodGet = "GetPointAt";
            m_properties.Add(getVerticesProp); 
        }
    }
}

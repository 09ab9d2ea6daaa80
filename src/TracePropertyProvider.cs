/*
 * Registers Trace properties with the property system. TracePropertyProviderFactory creates
 * TracePropertyProvider instances for Trace objects as a primary collection. Each provider uses
 * the TraceObjectProperties set and the localized "Trace.Name" label.
 */
using Autodesk.AutoCADApps;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;


namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class TracePropertyProvider : _GSimplePropertyProvider<TraceObjectProperties, Trace>
    {
        /// <summary>
        /// The objects and the parent provider go straight to the generic base.
        /// </summary>
        public TracePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
        }

        public TracePropertyProvider()
            : base()
        {

        }

        protected override string getLocalString() { return StringResourceManager.GetString("Trace.Name"); }
    }


    public class TracePropertyProviderFactory : _GPropertyProviderFactory<TracePropertyProvider, Trace>
    {
        public TracePropertyProviderFactory()
            : base(PropertyCollectionBehaviorType.Primary)
        {
        }
    }
}

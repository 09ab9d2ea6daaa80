/*
 * Binds the geometry Scale3d type to its AnnoPerScaleRep wrapper for the generic typed descriptor.
 * The constructor passes the type and method name through unchanged.
 */
using System;

using Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class AnnoPerScaleRepScale3dDescriptor : _GAnnoPerScaleRepTypedDescriptor<Autodesk.AutoCAD.Geometry.Scale3d, AnnoPerScaleRep.Scale3d>
    {
        public AnnoPerScaleRepScale3dDescriptor(Type type, string methodName) : base(type, methodName) { }
    }

}

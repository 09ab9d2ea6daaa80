/*
 * Converts the raw value that the base descriptor reads into a per-scale wrapper type. The generic
 * descriptor reads the value through the base class and passes null through unchanged. It wraps
 * the value only when both its runtime type and the member's declared return type match TRAWTYPE.
 * AnnoPerScaleRepPoint3dDescriptor fixes the pair to the AutoCAD point and the local Point3d
 * wrapper.
 */
using System;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;

using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public abstract class _GAnnoPerScaleRepTypedDescriptor<TRAWTYPE, TANNOTYPE> : AnnoPerScaleRepBaseDescriptor 
        where TANNOTYPE : IAnnoPerScaleRepType, new()
    {
        public _GAnnoPerScaleRepTypedDescriptor( System.Type objectType, string methodName ) 
            : base(objectType, methodName) 
        { }

        public override object getPropertyValue( object obj )
        {
            object theVal = base.getPropertyValue(obj);
            if( null == theVal )
                return theVal;

            if (theVal is TRAWTYPE && isType(typeof(TRAWTYPE)))
            {
                TANNOTYPE retVal = new TANNOTYPE();
                retVal.RawValue = theVal;
                return retVal;
            }
            // On a type mismatch, the result is a wrapper built without a value. For Point3d this
            // reports the unsupported message on every axis.
            return new TANNOTYPE();
        }
    }


    public class AnnoPerScaleRepPoint3dDescriptor : _GAnnoPerScaleRepTypedDescriptor<Autodesk.AutoCAD.Geometry.Point3d, CustomPropertyProviders.AnnoPerScaleRep.Point3d>
    {
        public AnnoPerScaleRepPoint3dDescriptor(System.Type type, string methodName) : base(type, methodName) { }
    }
}

/*
 * Abstract base for hatch property descriptors that act as their own value provider.
 * getPropertyValue checks the object against Hatch through ClassValidator. If the check passes, it
 * hands the cast hatch to the subclass's getValue; if it fails, it returns null without calling
 * getValue.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public abstract class HatchDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        protected abstract object getValue(Hatch acadHatch);

        public HatchDescriptor()
        {
            ValueProvider = this;
        }

        public virtual object getPropertyValue(Object obj)
        {
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
                return null;
            
            Hatch acadHatch = obj as Hatch;
            return getValue(acadHatch);
        }

        public System.Type supportedClassType()
        {
            return typeof(Hatch);
        }
    }
}

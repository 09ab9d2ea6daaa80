/*
 * Abstract base for helix property descriptors that act as their own value provider.
 * getPropertyValue passes only objects that ClassValidator accepts as Helix or a derived type to
 * the subclass's getValue. Anything else yields null.
 */
using System;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public abstract class HelixDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        protected abstract object getValue(Helix acadHelix);

        public HelixDescriptor()
        {
            ValueProvider = this;
        }

        public virtual object getPropertyValue(Object obj)
        {
            if (!ClassValidator.isDerivedFrom(obj, supportedClassType()))
                return null;
            
            Helix acadHelix = obj as Helix;
            return getValue(acadHelix);
        }

        public System.Type supportedClassType()
        {
            return typeof(Helix);
        }
    }
}

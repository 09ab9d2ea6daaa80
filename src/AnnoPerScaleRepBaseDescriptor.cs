/*
 * A property descriptor that copies its metadata from a named localizable member of an object type
 * and acts as its own value provider. The constructor looks the member up in the class descriptor
 * for the type. If the member is found, the constructor keeps that member's descriptor and copies
 * its name, display text, types and units. Derived descriptors use isType to check the member's
 * declared return type before they convert a value.
 */
using System;
using System.ComponentModel;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep;


namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class AnnoPerScaleRepBaseDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        public AnnoPerScaleRepBaseDescriptor(System.Type type, string strMethodName) : base()
        {
            ClassDescriptor ownerdrawnClsDesc = PropertyUtilities.loadClassDescriptor(type);
            // A negative index means the member was not found. In that case m_propDesc stays null
            // and the metadata stays at its defaults.
            int iLocIdx = ownerdrawnClsDesc.findLocalizableMember(strMethodName);
            if(iLocIdx >= 0 )
            {
                m_propDesc = ownerdrawnClsDesc.LocalizableProperties[iLocIdx] as PropertyDescriptor;
                CompareType = m_propDesc.CompareType;
                DisplayName = m_propDesc.DisplayName;
                Description = m_propDesc.Description;
                EditorType = m_propDesc.EditorType;
                ExplicitReturnTypes = m_propDesc.ExplicitReturnTypes;
                Name = m_propDesc.Name;
                ReturnType = m_propDesc.ReturnType;
                UnitType = m_propDesc.UnitType;
            }                        
            // Registering itself as the provider routes value requests to getPropertyValue, so
            // overrides in derived classes take effect.
            ValueProvider = this;            
        }

        #region IPropertyValueProvider Members
        public virtual object getPropertyValue(object obj)
        {
            return Utilities.getPropertyValue(obj, m_propDesc);
        }

        protected bool isType(System.Type type)
        {
            // Compares the stored return type name with the full type name. For the AutoCAD point,
            // both are "Autodesk.AutoCAD.Geometry.Point3d". It is false when no member was found
            // or when type is null.
            return null != m_propDesc && (type != null && m_propDesc.ReturnType == type.FullName);
        }
        #endregion

        Autodesk.AutoCADApps.PropertyManagement.PropertyDescriptor m_propDesc;
    }
}

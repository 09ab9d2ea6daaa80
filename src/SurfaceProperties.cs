/*
 * Defines the property set shown for Surface entities: a location property for every surface, plus
 * COM-backed properties chosen by the target's exact runtime type. Lofted surfaces add a
 * cross-section count, swept surfaces add profile rotation, twist, scale and bank, and extruded
 * surfaces add a taper angle. The set asks to use its parent's name, and the localized surface
 * name comes from the string resources.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// The Surface opm property class.
    /// </summary>
    /// 
    public class SurfaceProperties : _GSimpleObjectProperties<Surface>
    {
        #region Constructors...

        /// <summary>
        /// The default constructor.
        /// </summary>
        ///
        public SurfaceProperties()
            : base()
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// 
        public SurfaceProperties(object obj)
            : base(obj)
        { 
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="obj">An input.</param>
        /// <param name="parent">An input of an IObjectProperties.</param>
        /// 
        public SurfaceProperties(object obj, IObjectProperties parent)
            : base(obj, parent)
        { 
        }

        #endregion

        #region Protected And Private Methods...

        /// <summary>
        /// Gets the localized string.
        /// </summary>
        /// 
        /// <returns>The localized string.</returns>
        /// 
        protected override string getLocalString()
        {
            return StringResourceManager.GetString("Surface.Name");
        }

        /// <summary>
        /// Use the name defined by the parent opm.
        /// </summary>
        /// 
        /// <returns>true or false.</returns>
        /// 
        protected override bool useParentName()
        {
            // Always true, so every surface property set uses the name defined by its parent.
            return true;
        }

        /// <summary>
        /// Adds the property descriptors.
        /// </summary>
        ///
        protected override void addPropertyDescriptors()
        {
            // Get Location
            m_properties.Add(new LocationDescriptor());

            // These checks use exact type equality, so a subclass of one of these surface types
            // matches none of them; since the three types differ, at most one of the three blocks
            // adds properties.
            if (TargetObject.GetType() == typeof(Autodesk.AutoCAD.DatabaseServices.LoftedSurface))
            {
                // NumCrossSections is built with only a name and label, without the unit and
                // editor type arguments the other entries pass.
                m_properties.Add(new _GCOMPropertyDescriptor<LoftedSurface, Autodesk.AutoCAD.Interop.Common.AcadLoftedSurface>("NumCrossSections", new LocalizableString(StringResourceManager.GetString("Surface.NumCrossSections"))));
            }

            if (TargetObject.GetType() == typeof(Autodesk.AutoCAD.DatabaseServices.SweptSurface))
            {
                // Profile rotation and twist are doubles with an angle editor, scale is a long
                // with an editor accepting integer or double, and bank is a variant shown as a
                // check box.
                m_properties.Add(new _GCOMPropertyDescriptor<SweptSurface, Autodesk.AutoCAD.Interop.Common.AcadSweptSurface>("ProfileRotation", new LocalizableString(StringResourceManager.GetString("Surface.ProfileRotation")), BuiltinType.Double, UserInterfaceEditorType.Angle));
                m_properties.Add(new _GCOMPropertyDescriptor<SweptSurface, Autodesk.AutoCAD.Interop.Common.AcadSweptSurface>("Twist", new LocalizableString(StringResourceManager.GetString("Surface.Twist")), BuiltinType.Double, UserInterfaceEditorType.Angle));
                m_properties.Add(new _GCOMPropertyDescriptor<SweptSurface, Autodesk.AutoCAD.Interop.Common.AcadSweptSurface>("Scale", new LocalizableString(StringResourceManager.GetString("Surface.Scale")), BuiltinType.Long, UserInterfaceEditorType.IntOrDouble));
                m_properties.Add(new _GCOMPropertyDescriptor<SweptSurface, Autodesk.AutoCAD.Interop.Common.AcadSweptSurface>("Bank", new LocalizableString(StringResourceManager.GetString("Surface.Bank")), BuiltinType.Variant, UserInterfaceEditorType.CheckBox));
            }

            if (TargetObject.GetType() == typeof(Autodesk.AutoCAD.DatabaseServices.ExtrudedSurface))
            {
                // Taper angle, like the swept angles, is a double edited as an angle.
                m_properties.Add(new _GCOMPropertyDescriptor<ExtrudedSurface, Autodesk.AutoCAD.Interop.Common.AcadExtrudedSurface>("TaperAngle", new LocalizableString(StringResourceManager.GetString("Surface.TaperAngle")), BuiltinType.Double, UserInterfaceEditorType.Angle));
            }
        }

        #endregion
    }
}

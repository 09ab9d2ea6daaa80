// Stand-in for the CAD host's property framework: property descriptors, which name a property and
// read its value from an object, and the framework's own generic descriptors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop.Common;

namespace Autodesk.AutoCADApps.PropertyManagement
{
    public interface IPropertyDescriptor
    {
        string Name { get; }
        string DisplayName { get; }
        object getValue(object obj);
    }

    public interface IPropertyValueProvider
    {
        object getPropertyValue(object obj);
    }

    public abstract class PropertyDescriptor : IPropertyDescriptor
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public CompareType CompareType { get; set; }
        public BuiltinType UnitType { get; set; }
        public string EditorType { get; set; }
        public string ReturnType { get; set; }
        public string[] ExplicitReturnTypes { get; set; }

        public abstract object getValue(object obj);
    }

    /// <summary>A descriptor whose value comes from its value provider.</summary>
    public class SimplePropertyDescriptor : PropertyDescriptor
    {
        public IPropertyValueProvider ValueProvider { get; set; }

        public override object getValue(object obj)
        {
            return ValueProvider.getPropertyValue(obj);
        }
    }

    /// <summary>A public property of a class, read by reflection.</summary>
    internal class MemberPropertyDescriptor : PropertyDescriptor
    {
        private readonly PropertyInfo m_property;

        internal MemberPropertyDescriptor(PropertyInfo property)
        {
            m_property = property;
            Name = DisplayName = Description = property.Name;
            ReturnType = property.PropertyType.FullName;
        }

        public override object getValue(object obj)
        {
            return m_property.DeclaringType.IsInstanceOfType(obj) ? m_property.GetValue(obj) : null;
        }
    }

    public class ClassDescriptor
    {
        internal ClassDescriptor(Type type)
        {
            // What DBObject declares says which object this is and where it is kept, not what it looks like.
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.CanRead && property.GetIndexParameters().Length == 0 && property.DeclaringType != typeof(DBObject))
                    LocalizableProperties.Add(new MemberPropertyDescriptor(property));
        }

        public List<PropertyDescriptor> LocalizableProperties { get; } = new List<PropertyDescriptor>();

        /// <summary>The index of the member of that name, or -1.</summary>
        public int findLocalizableMember(string name)
        {
            return LocalizableProperties.FindIndex(property => property.Name == name);
        }
    }

    public class LocalizableString
    {
        public enum CommonResourceDll
        {
            AcadPropertyManager,
            CAD,
            DLL_AUTOCAD_APPS_PROPERTY_MANAGEMENT,
        }

        public LocalizableString(string text)
        {
            LocalText = text;
        }

        /// <summary>A string of one of the host's string tables, which are not here: it reads library:id.</summary>
        public LocalizableString(CommonResourceDll library, uint id)
        {
            LocalText = library + ":" + id;
        }

        public string LocalText { get; }
    }

    /// <summary>A descriptor that reads its own value, named by the caller.</summary>
    public abstract class NamedPropertyDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        protected NamedPropertyDescriptor(string name, LocalizableString locName)
        {
            Name = name;
            DisplayName = Description = locName.LocalText;
            ValueProvider = this;
        }

        protected NamedPropertyDescriptor(string name, LocalizableString locName, BuiltinType units, UserInterfaceEditorType editor)
            : this(name, locName)
        {
            UnitType = units;
            EditorType = editor.ToString();
        }

        public abstract object getPropertyValue(object obj);
    }

    /// <summary>Reads the named property of the object's COM-side object, through TCom.</summary>
    public class _GCOMPropertyDescriptor<TObject, TCom> : NamedPropertyDescriptor
    {
        public _GCOMPropertyDescriptor(string property, LocalizableString locName) : base(property, locName) { }

        public _GCOMPropertyDescriptor(string property, LocalizableString locName, BuiltinType units, UserInterfaceEditorType editor)
            : base(property, locName, units, editor) { }

        /// <summary>The stand-in edits nothing, so a read-only descriptor is like any other.</summary>
        public _GCOMPropertyDescriptor(string property, LocalizableString locName, bool readOnly) : base(property, locName) { }

        public override object getPropertyValue(object obj)
        {
            IAcadObject acadObj = obj is TObject ? ((DBObject)obj).AcadObject as IAcadObject : null;
            return acadObj is TCom ? getValueInterop(acadObj) : null;
        }

        protected virtual object getValueInterop(IAcadObject acadObj)
        {
            return typeof(TCom).GetProperty(Name).GetValue(acadObj);
        }
    }

    /// <summary>Vertices by count and index: the MethodNum member gives the count, MethodGet each vertex.</summary>
    public class _GGetVerticesPropertyDescriptorInt<T> : NamedPropertyDescriptor
    {
        public _GGetVerticesPropertyDescriptorInt(string name, LocalizableString locName) : base(name, locName) { }

        public _GGetVerticesPropertyDescriptorInt(string name, LocalizableString locName, BuiltinType type, UserInterfaceEditorType editor)
            : base(name, locName, type, editor) { }

        public string MethodNum { get; set; } = "NumberOfVertices";
        public string MethodGet { get; set; } = "VertexAt";

        public override object getPropertyValue(object obj)
        {
            if (!(obj is T))
                return null;
            Point3dCollection vertices = new Point3dCollection();
            int count = Convert.ToInt32(PropertyUtilities.callMember(obj, MethodNum));
            for (int index = 0; index < count; index++)
                vertices.Add((Point3d)PropertyUtilities.callMember(obj, MethodGet, index));
            return vertices;
        }
    }

    /// <summary>Vertices by index alone: MethodGet is called with 0, 1, 2… until the call fails.</summary>
    public class _GGetVerticesPropertyDescriptorShort<T> : NamedPropertyDescriptor
    {
        public _GGetVerticesPropertyDescriptorShort(string name, LocalizableString locName) : base(name, locName) { }

        public string MethodGet { get; set; } = "VertexAt";

        public override object getPropertyValue(object obj)
        {
            if (!(obj is T))
                return null;
            Point3dCollection vertices = new Point3dCollection();
            try
            {
                for (short index = 0; ; index++)
                    vertices.Add((Point3d)PropertyUtilities.callMember(obj, MethodGet, index));
            }
            catch (System.Exception)
            {
            }
            return vertices;
        }
    }

    /// <summary>The positions of the TVertex items that the entity enumerates.</summary>
    public class _GEnumVerticesPropertyDescriptor<T, TVertex> : NamedPropertyDescriptor
    {
        public _GEnumVerticesPropertyDescriptor(string name, LocalizableString locName) : base(name, locName) { }

        public override object getPropertyValue(object obj)
        {
            if (!(obj is T) || !(obj is IEnumerable))
                return null;
            Point3dCollection vertices = new Point3dCollection();
            foreach (object item in (IEnumerable)obj)
                if (item is TVertex)
                    vertices.Add((Point3d)PropertyUtilities.callMember(item, "Position"));
            return vertices;
        }
    }

    /// <summary>The minimum point of the entity's geometric extents.</summary>
    public class LocationDescriptor : NamedPropertyDescriptor
    {
        public LocationDescriptor() : base("Location", new LocalizableString("Location")) { }

        public override object getPropertyValue(object obj)
        {
            return obj is Entity ? ((Entity)obj).GeometricExtents.MinPoint : null;
        }
    }

    public class CurveLengthDescriptor : NamedPropertyDescriptor
    {
        public CurveLengthDescriptor() : base("Length", new LocalizableString("Length")) { }

        public override object getPropertyValue(object obj)
        {
            return obj is Curve ? ((Curve)obj).Length : null;
        }
    }
}

// Stand-in for the CAD host's property framework: providers, which list the properties of a pair
// of objects and compare their values, the factories that make them, and the manager that picks
// a factory for a pair.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement
{
    public interface IPropertyProvider
    {
        string Name { get; }
        IList<IPropertyDescriptor> Properties { get; }
        object getFirstValue(IPropertyDescriptor property);
        object getSecondValue(IPropertyDescriptor property);
        bool isPropertyEquivalent(IPropertyDescriptor property);
        bool arePropertiesEquivalent();
    }

    /// <summary>The framework's base of providers: two objects, the properties listed for them, the comparison.</summary>
    public abstract class PropertyProvider : IPropertyProvider
    {
        protected readonly object m_object1, m_object2;
        protected readonly IPropertyProvider m_parentProvider;
        private IList<IPropertyDescriptor> m_properties;

        protected PropertyProvider() { }

        protected PropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
        {
            m_object1 = obj1;
            m_object2 = obj2;
            m_parentProvider = parentProvider;
        }

        public abstract string Name { get; }

        public IList<IPropertyDescriptor> Properties
        {
            get { return m_properties ?? (m_properties = createProperties()); }
        }

        protected abstract IList<IPropertyDescriptor> createProperties();

        public object getFirstValue(IPropertyDescriptor property) { return property.getValue(m_object1); }

        public object getSecondValue(IPropertyDescriptor property) { return property.getValue(m_object2); }

        public bool isPropertyEquivalent(IPropertyDescriptor property)
        {
            return areValuesEquivalent(getFirstValue(property), getSecondValue(property));
        }

        public bool arePropertiesEquivalent()
        {
            foreach (IPropertyDescriptor property in Properties)
                if (!isPropertyEquivalent(property))
                    return false;
            return true;
        }

        /// <summary>
        /// Values match when Equals says so; collections when their items match in order; objects
        /// of a class that keeps reference equality when the readable public properties declared
        /// on that class match.
        /// </summary>
        internal static bool areValuesEquivalent(object value1, object value2)
        {
            if (value1 == null || value2 == null)
                return value1 == value2;
            if (value1.Equals(value2))
                return true;
            if (value1 is string || value2 is string)
                return false;
            if (value1 is IEnumerable && value2 is IEnumerable)
            {
                IEnumerator items1 = ((IEnumerable)value1).GetEnumerator(), items2 = ((IEnumerable)value2).GetEnumerator();
                while (items1.MoveNext())
                    if (!items2.MoveNext() || !areValuesEquivalent(items1.Current, items2.Current))
                        return false;
                return !items2.MoveNext();
            }
            Type type = value1.GetType();
            if (type != value2.GetType() || type.GetMethod("Equals", new[] { typeof(object) }).DeclaringType != typeof(object))
                return false;
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (property.CanRead && property.GetIndexParameters().Length == 0
                    && !areValuesEquivalent(property.GetValue(value1), property.GetValue(value2)))
                    return false;
            return true;
        }
    }

    public interface IObjectProperties
    {
        string Name { get; }
        IList<IPropertyDescriptor> getPropertyDescriptors();
    }

    /// <summary>The properties of one object: its descriptors, added once, after TargetObject is set.</summary>
    public abstract class _GSimpleObjectProperties<T> : IObjectProperties
    {
        protected List<IPropertyDescriptor> m_properties = new List<IPropertyDescriptor>();
        private readonly IObjectProperties m_parent;
        private bool m_added;

        protected _GSimpleObjectProperties() { }

        protected _GSimpleObjectProperties(object obj) : this(obj, null) { }

        protected _GSimpleObjectProperties(object obj, IObjectProperties parent)
        {
            TargetObject = (T)obj;
            m_parent = parent;
        }

        public T TargetObject { get; }

        public string Name
        {
            get { return useParentName() && m_parent != null ? m_parent.Name : getLocalString(); }
        }

        protected abstract string getLocalString();

        protected virtual bool useParentName() { return false; }

        protected abstract void addPropertyDescriptors();

        public IList<IPropertyDescriptor> getPropertyDescriptors()
        {
            if (!m_added)
            {
                m_added = true;
                addPropertyDescriptors();
            }
            return m_properties;
        }
    }

    /// <summary>Lists the properties of TProperties, built for the first object, when it supports that object.</summary>
    public abstract class _GSimplePropertyProvider<TProperties, TObject> : PropertyProvider where TProperties : IObjectProperties
    {
        private readonly bool m_useParentName, m_supportsSubclasses;

        protected _GSimplePropertyProvider() { }

        protected _GSimplePropertyProvider(bool supportsSubclassesForValidity)
        {
            m_supportsSubclasses = supportsSubclassesForValidity;
        }

        protected _GSimplePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : this(obj1, obj2, parentProvider, false, false) { }

        protected _GSimplePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider,
                                           bool useParentName, bool supportsSubclassesForValidity)
            : base(obj1, obj2, parentProvider)
        {
            m_useParentName = useParentName;
            m_supportsSubclasses = supportsSubclassesForValidity;
        }

        public override string Name
        {
            get { return m_useParentName && m_parentProvider != null ? m_parentProvider.Name : getLocalString(); }
        }

        protected abstract string getLocalString();

        public virtual bool supportsType(Type type)
        {
            return type == typeof(TObject) || m_supportsSubclasses && typeof(TObject).IsAssignableFrom(type);
        }

        protected override IList<IPropertyDescriptor> createProperties()
        {
            if (m_object1 == null || !supportsType(m_object1.GetType()))
                return new List<IPropertyDescriptor>();
            return ((TProperties)Activator.CreateInstance(typeof(TProperties), m_object1)).getPropertyDescriptors();
        }
    }

    /// <summary>One property for each public property of T.</summary>
    public class _GGenericPropertyProvider<T> : PropertyProvider
    {
        public _GGenericPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider) { }

        public override string Name { get { return typeof(T).Name; } }

        protected override IList<IPropertyDescriptor> createProperties()
        {
            return new List<IPropertyDescriptor>(PropertyUtilities.loadClassDescriptor(typeof(T)).LocalizableProperties);
        }
    }

    /// <summary>One property for each item of the two collections; disposing it disposes them.</summary>
    public class DisposableCollectionPropertyProvider : PropertyProvider, IDisposable
    {
        public DisposableCollectionPropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider) { }

        public override string Name { get { return m_object1.GetType().Name; } }

        protected override IList<IPropertyDescriptor> createProperties()
        {
            List<IPropertyDescriptor> items = new List<IPropertyDescriptor>();
            int count = Math.Max((m_object1 as ICollection)?.Count ?? 0, (m_object2 as ICollection)?.Count ?? 0);
            for (int index = 0; index < count; index++)
                items.Add(new ItemDescriptor(index));
            return items;
        }

        public void Dispose()
        {
            PropertyUtilities.disposeOfObject(m_object1);
            PropertyUtilities.disposeOfObject(m_object2);
        }

        private class ItemDescriptor : PropertyDescriptor
        {
            private readonly int m_index;

            internal ItemDescriptor(int index)
            {
                m_index = index;
                Name = DisplayName = Description = index.ToString();
            }

            public override object getValue(object obj)
            {
                IList list = obj as IList;
                return list != null && m_index < list.Count ? list[m_index] : null;
            }
        }
    }

    public abstract class PropertyProviderFactory
    {
        protected PropertyProviderFactory(PropertyCollectionBehaviorType behavior)
        {
            Behavior = behavior;
        }

        public PropertyCollectionBehaviorType Behavior { get; }

        internal abstract Type ObjectType { get; }

        internal abstract bool accepts(object obj);

        internal abstract IPropertyProvider makeProvider(object obj1, object obj2, IPropertyProvider parentProvider);
    }

    /// <summary>Makes TProvider for objects of exactly TObject, or of a derived type where allowed.</summary>
    public class _GPropertyProviderFactory<TProvider, TObject> : PropertyProviderFactory where TProvider : IPropertyProvider
    {
        public _GPropertyProviderFactory(PropertyCollectionBehaviorType behavior) : base(behavior) { }

        protected virtual bool isValid(object obj)
        {
            return isValid(obj, Behavior == PropertyCollectionBehaviorType.Groupable);
        }

        protected bool isValid(object obj, bool supportsSubclasses)
        {
            return obj != null && (obj.GetType() == typeof(TObject) || supportsSubclasses && obj is TObject);
        }

        internal override Type ObjectType { get { return typeof(TObject); } }

        internal override bool accepts(object obj) { return isValid(obj); }

        internal override IPropertyProvider makeProvider(object obj1, object obj2, IPropertyProvider parentProvider)
        {
            return (IPropertyProvider)Activator.CreateInstance(typeof(TProvider), obj1, obj2, parentProvider);
        }
    }

    public class PropertyProviderManager
    {
        private static readonly PropertyProviderManager s_instance = new PropertyProviderManager();
        private readonly List<PropertyProviderFactory> m_factories = new List<PropertyProviderFactory>();

        private PropertyProviderManager() { }

        public static PropertyProviderManager getInstance() { return s_instance; }

        public void registerCustomProviderFactory(Type factoryType)
        {
            if (!typeof(PropertyProviderFactory).IsAssignableFrom(factoryType))
                throw new ArgumentException(factoryType + " is no provider factory");
            if (m_factories.Exists(factory => factory.GetType() == factoryType))
                throw new InvalidOperationException(factoryType + " is registered already");
            m_factories.Add((PropertyProviderFactory)Activator.CreateInstance(factoryType));
        }

        public void unregisterCustomProviderFactory(Type factoryType)
        {
            m_factories.RemoveAll(factory => factory.GetType() == factoryType);
        }

        /// <summary>
        /// Opens ids, then asks the factories registered for the first object's own type, then
        /// those for its base types, nearest first; the first provider made is returned, or null.
        /// The names label the two objects in the host's window, which is not here.
        /// </summary>
        public IPropertyProvider createProvider(object obj1, object obj2, string name1, string name2, IPropertyProvider parentProvider)
        {
            obj1 = open(obj1);
            obj2 = open(obj2);
            for (Type type = obj1?.GetType(); type != null; type = type.BaseType)
                foreach (PropertyProviderFactory factory in m_factories)
                    if (factory.ObjectType == type && factory.accepts(obj1) && (obj2 == null || factory.accepts(obj2)))
                        return factory.makeProvider(obj1, obj2, parentProvider);
            return null;
        }

        private static object open(object obj)
        {
            if (!(obj is ObjectId))
                return obj;
            ObjectId id = (ObjectId)obj;
            TransactionManager tm = PropertyUtilities.getTransactionManager(id);
            Transaction trans = PropertyUtilities.startTransaction(tm);
            try
            {
                return PropertyUtilities.getObject(id, tm);
            }
            finally
            {
                PropertyUtilities.commit(trans);
                PropertyUtilities.dispose(trans);
            }
        }
    }
}

// Stand-in for the CAD host: a drawing database that holds objects under ids and opens them in
// transactions, with the annotation scales, dictionaries and block records the plug-in reads.
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public readonly record struct ObjectId
    {
        internal ObjectId(Database database, int handle)
        {
            Owner = database;
            Handle = handle;
        }

        public static ObjectId Null { get { return default; } }

        internal Database Owner { get; }

        internal int Handle { get; }

        public bool IsNull { get { return Owner == null; } }

        public bool IsValid { get { return !IsNull && Owner.getObject(this) != null; } }
    }

    public class ObjectIdCollection : List<ObjectId>
    {
    }

    public class Database
    {
        private readonly List<DBObject> m_objects = new List<DBObject>();

        /// <summary>A new drawing has the scale 1:1, which is also its current annotation scale.</summary>
        public Database()
        {
            TransactionManager = new TransactionManager(this);
            ObjectContextManager = new ObjectContextManager();
            Cannoscale = new AnnotationScale("1:1");
            ObjectContextManager.GetContextCollection("ACDB_ANNOTATIONSCALES").AddContext(Cannoscale);
        }

        public TransactionManager TransactionManager { get; }

        public ObjectContextManager ObjectContextManager { get; }

        public AnnotationScale Cannoscale { get; set; }

        public UnitsValue Insunits { get; set; }

        public ObjectId AddDBObject(DBObject obj)
        {
            m_objects.Add(obj);
            obj.ObjectId = new ObjectId(this, m_objects.Count);
            return obj.ObjectId;
        }

        internal DBObject getObject(ObjectId id)
        {
            return id.Owner == this && id.Handle >= 1 && id.Handle <= m_objects.Count ? m_objects[id.Handle - 1] : null;
        }
    }

    /// <summary>
    /// Only ForRead exists here; AutoCAD also has ForWrite and ForNotify.
    /// </summary>
    public enum OpenMode
    {
        ForRead,
    }

    public class TransactionManager
    {
        private readonly Database m_database;
        internal int m_activeTransactions;

        internal TransactionManager(Database database)
        {
            m_database = database;
        }

        public Transaction StartTransaction()
        {
            m_activeTransactions++;
            return new Transaction(this);
        }

        /// <summary>Opens an object of this database; only inside a transaction, as in the host.</summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer)
        {
            if (m_activeTransactions == 0)
                throw new Exception(ErrorStatus.NoActiveTransactions);
            // The mode and both flags are ignored, because this stub has no erased objects, locked
            // layers or write access. AutoCAD raises an error for an erased object unless
            // openErased is set.
            return m_database.getObject(id) ?? throw new Exception(ErrorStatus.KeyNotFound);
        }
    }

    public class Transaction : IDisposable
    {
        private TransactionManager m_manager;

        internal Transaction(TransactionManager manager)
        {
            m_manager = manager;
        }

        public void Commit() { end(); }

        public void Abort() { end(); }

        public void Dispose() { end(); }

        /// <summary>
        /// All three calls only lower the count, once per transaction. Unlike in AutoCAD, Abort
        /// undoes nothing here, since objects change in place whether or not a transaction commits.
        /// </summary>
        private void end()
        {
            if (m_manager != null)
                m_manager.m_activeTransactions--;
            m_manager = null;
        }
    }

    public enum AnnotativeStates
    {
        True,
        False,
        NotApplicable,
    }

    public class ObjectContext
    {
        public ObjectContext(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class AnnotationScale : ObjectContext
    {
        public AnnotationScale(string name) : base(name) { }
    }

    public class ObjectContextCollection
    {
        private readonly List<ObjectContext> m_contexts = new List<ObjectContext>();

        public void AddContext(ObjectContext context) { m_contexts.Add(context); }

        /// <summary>The context of that name, or null when the drawing has none.</summary>
        public ObjectContext GetContext(string name)
        {
            return m_contexts.Find(context => context.Name == name);
        }
    }

    public class ObjectContextManager
    {
        private readonly Dictionary<string, ObjectContextCollection> m_collections =
            new Dictionary<string, ObjectContextCollection> { { "ACDB_ANNOTATIONSCALES", new ObjectContextCollection() } };

        public ObjectContextCollection GetContextCollection(string name)
        {
            ObjectContextCollection collection;
            return m_collections.TryGetValue(name, out collection) ? collection : null;
        }
    }

    public class DBObject : IDisposable
    {
        private readonly List<ObjectContext> m_contexts = new List<ObjectContext>();

        public ObjectId ObjectId { get; internal set; }

        public Database Database { get { return ObjectId.Owner; } }

        public AnnotativeStates Annotative { get; set; } = AnnotativeStates.False;

        public bool HasContext(ObjectContext context) { return m_contexts.Contains(context); }

        public void AddContext(ObjectContext context) { m_contexts.Add(context); }

        public ObjectId ExtensionDictionary { get; private set; }

        /// <summary>Gives the object, which must be in a database, an empty extension dictionary.</summary>
        public void CreateExtensionDictionary()
        {
            ExtensionDictionary = Database.AddDBObject(new DBDictionary());
        }

        /// <summary>The object's COM-side counterpart, for the kinds that the plug-in reads through it.</summary>
        public object AcadObject { get; protected set; }

        /// <summary>Nothing unmanaged is held here, so there is nothing to release.</summary>
        public void Dispose() { }
    }

    public readonly record struct DBDictionaryEntry(string Key, ObjectId Value);

    public class DBDictionary : DBObject, IEnumerable<DBDictionaryEntry>
    {
        private readonly List<DBDictionaryEntry> m_entries = new List<DBDictionaryEntry>();

        /// <summary>Adds the object to the dictionary's database and keeps it under the key.</summary>
        public ObjectId SetAt(string key, DBObject value)
        {
            ObjectId id = Database.AddDBObject(value);
            // A key that is already present gets a second entry here, whereas AutoCAD's dictionary
            // keeps one entry per key and replaces the object under it.
            m_entries.Add(new DBDictionaryEntry(key, id));
            return id;
        }

        public IEnumerator<DBDictionaryEntry> GetEnumerator() { return m_entries.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public enum UnitsValue
    {
        Undefined = 0,
        Millimeters = 4,
        Meters = 6,
    }

    public static class UnitsConverter
    {
        private static readonly Dictionary<UnitsValue, double> s_metres = new Dictionary<UnitsValue, double>
        {
            { UnitsValue.Millimeters, 0.001 },
            { UnitsValue.Meters, 1.0 },
        };

        /// <summary>How many of the second unit make one of the first: metres to millimetres give 1000.</summary>
        public static double GetConversionFactor(UnitsValue from, UnitsValue to)
        {
            // Only millimetres and metres have factors here, so Undefined throws
            // KeyNotFoundException; AutoCAD's converter also covers inches, feet and its other
            // units.
            return s_metres[from] / s_metres[to];
        }
    }

    public class BlockTableRecord : DBObject
    {
        private readonly List<ObjectId> m_entities = new List<ObjectId>();

        public string Name { get; set; }

        public UnitsValue Units { get; set; }

        public bool IsFromExternalReference { get; set; }

        public bool HasAttributeDefinitions
        {
            get { return m_entities.Exists(id => Database.getObject(id) is AttributeDefinition); }
        }

        /// <summary>Adds the entity to the record's database and to the record.</summary>
        public ObjectId AppendEntity(Entity entity)
        {
            ObjectId id = Database.AddDBObject(entity);
            m_entities.Add(id);
            return id;
        }

        internal bool contains(ObjectId id) { return m_entities.Contains(id); }

        public BlockTableRecordEnumerator GetEnumerator()
        {
            return new BlockTableRecordEnumerator(m_entities.GetEnumerator());
        }
    }

    /// <summary>Walks the ids of a block record's entities.</summary>
    public class BlockTableRecordEnumerator : IEnumerator<ObjectId>
    {
        private readonly IEnumerator<ObjectId> m_ids;

        internal BlockTableRecordEnumerator(IEnumerator<ObjectId> ids)
        {
            m_ids = ids;
        }

        public ObjectId Current { get { return m_ids.Current; } }

        object IEnumerator.Current { get { return Current; } }

        public bool MoveNext() { return m_ids.MoveNext(); }

        public void Reset() { m_ids.Reset(); }

        public void Dispose() { m_ids.Dispose(); }
    }

    public readonly record struct FontDescriptor(string TypeFace, bool Bold, bool Italic, int CharacterSet, int PitchAndFamily);

    public class TextStyleTableRecord : DBObject
    {
        public double TextSize { get; set; }
        public bool IsVertical { get; set; }
        public double XScale { get; set; } = 1.0;
        public double PriorSize { get; set; }
        public byte FlagBits { get; set; }
        public double ObliquingAngle { get; set; }
        public FontDescriptor Font { get; set; }
        public string BigFontFileName { get; set; } = "";
        public bool IsShapeFile { get; set; }
        public string FileName { get; set; } = "";
    }
}

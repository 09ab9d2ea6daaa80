// Stand-in for the CAD host's property framework: its helpers for classes, members and transactions.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement
{
    public static class ClassValidator
    {
        public static bool isDerivedFrom(object obj, Type type)
        {
            return type.IsInstanceOfType(obj);
        }

        public static bool isDerivedFrom(Type derivedType, Type type)
        {
            return derivedType != null && type.IsAssignableFrom(derivedType);
        }
    }

    public static class PropertyUtilities
    {
        public static ClassDescriptor loadClassDescriptor(Type type)
        {
            return new ClassDescriptor(type);
        }

        public static TransactionManager getTransactionManager(ObjectId id)
        {
            return id.Owner.TransactionManager;
        }

        public static Transaction startTransaction(TransactionManager tm) { return tm.StartTransaction(); }

        public static DBObject getObject(ObjectId id, TransactionManager tm)
        {
            return tm.GetObject(id, OpenMode.ForRead, false, false);
        }

        public static void commit(Transaction trans) { trans.Commit(); }

        public static void abort(Transaction trans) { trans.Abort(); }

        public static void dispose(Transaction trans) { trans.Dispose(); }

        public static void disposeOfObject(object obj)
        {
            (obj as IDisposable)?.Dispose();
        }

        /// <summary>The id itself, or the id of a database object; Null for anything else.</summary>
        public static ObjectId getObjectId(object obj)
        {
            return obj is ObjectId ? (ObjectId)obj : obj is DBObject ? ((DBObject)obj).ObjectId : ObjectId.Null;
        }

        /// <summary>The type of the object under the id, or null when it can't be opened.</summary>
        public static Type getType(ObjectId id)
        {
            return id.Owner?.getObject(id)?.GetType();
        }

        public static bool exceptionlessArePropertiesEquivalent(IPropertyProvider provider)
        {
            try
            {
                return provider.arePropertiesEquivalent();
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>Reads the named property, or calls the named method with the arguments, converted to its parameters.</summary>
        internal static object callMember(object obj, string member, params object[] args)
        {
            PropertyInfo property = args.Length == 0 ? obj.GetType().GetProperty(member) : null;
            if (property != null)
                return property.GetValue(obj);
            MethodInfo method = Array.Find(obj.GetType().GetMethods(),
                candidate => candidate.Name == member && candidate.GetParameters().Length == args.Length);
            ParameterInfo[] parameters = method.GetParameters();
            object[] converted = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                converted[i] = Convert.ChangeType(args[i], parameters[i].ParameterType);
            try
            {
                return method.Invoke(obj, converted);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}

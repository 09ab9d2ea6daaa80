/*
 * Reports whether a Leader is associative by opening its extension dictionary inside a transaction
 * and checking for an entry keyed "ACAD_DIMASSOC". The descriptor is its own value provider, so
 * reads from the property framework go straight to getPropertyValue. A null object gives null, any
 * object that is not a Leader gives false, and a Leader gives true or false. The display name and
 * the description share one localized resource string.
 */
namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.Leader
{
    using Autodesk.AutoCAD.DatabaseServices;

    /// <summary>
    /// This is a read-only property descriptor.
    /// </summary>
    internal class AssociativePropertyDescriptor : SimplePropertyDescriptor, IPropertyValueProvider
    {
        #region Enum Constants
        /// <summary>
        /// Resource identifier for the localized display name; it is cast to uint before being
        /// passed to LocalizableString.
        /// </summary>
        enum Constants
        {
            IDS_OPM_HATCHASSOC = 111,
        }
        #endregion // Enum Constants

        public AssociativePropertyDescriptor()
        {
            this.Name = "Associative";
            DisplayName = new LocalizableString(LocalizableString.CommonResourceDll.DLL_AUTOCAD_APPS_PROPERTY_MANAGEMENT, (uint)Constants.IDS_OPM_HATCHASSOC).LocalText;
            this.Description = DisplayName;
            this.CompareType = CompareType.String;
            // Registering this instance as its own value provider is what makes the framework call
            // getPropertyValue below.
            ValueProvider = this;
        }

        public virtual object getPropertyValue(object obj)
        {
            if (obj == null)
                return null;
            if (ClassValidator.isDerivedFrom(obj, typeof(Leader)))
            {
                bool associative = false;

                Leader leader = (Leader)obj;
                TransactionManager tm = PropertyUtilities.getTransactionManager(leader.ObjectId);
                // The transaction is committed on success and aborted on any exception, and it is
                // disposed in every case. Exceptions are swallowed, so a failed lookup returns the
                // flag as it stood, which is false unless it was already set.
                Transaction trans = PropertyUtilities.startTransaction(tm);
                try
                {
                    ObjectId id = leader.ExtensionDictionary;

                    // A Leader with no extension dictionary has an invalid id, so it is reported
                    // as not associative without opening anything.
                    if (id.IsValid)
                    {
                        DBDictionary xDict = tm.GetObject(id, OpenMode.ForRead, false, false) as DBDictionary;
                        if (null != xDict)
                        {
                            // Only whether the key is present matters; the entry's object is never
                            // opened, and the scan stops at the first match.
                            foreach (DBDictionaryEntry dde in xDict)
                            {
                                if (dde.Key == "ACAD_DIMASSOC")
                                {
                                    associative = true;
                                    break;
                                }
                            }
                        }
                    }

                    PropertyUtilities.commit(trans);
                }
                catch
                {
                    PropertyUtilities.abort(trans);
                }
                finally
                {
                    PropertyUtilities.dispose(trans);
                }

                return associative;
            }
            else
            {
                // A non-Leader gives false, whereas a null input gives null.
                return false;
            }
        }
    }
}

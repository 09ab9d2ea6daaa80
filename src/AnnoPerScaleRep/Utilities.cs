/*
 * Static helpers decide whether a database object can show values for the current annotation
 * scale. getPropertyValue uses doesEntitySupportCannoscale to choose between the descriptor's real
 * value and a localized message string. populateCollection fills a list with repeated copies of
 * one value, so that a collection keeps its length when its entries are replaced.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PM = Autodesk.AutoCADApps.PropertyManagement;
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep
{
	public class Utilities
	{
        /// <summary>
        /// A private constructor, so the class serves only as a holder for static members.
        /// </summary>
        private Utilities() { }
        
        /// <summary>
        /// True when the object is not annotative, or when it carries the context of the current
        /// annotation scale. Non-DBObject input returns false.
        /// </summary>
        public static bool doesEntitySupportCannoscale(object obj)
        {
            if (obj is DatabaseServices.DBObject)
            {
                DatabaseServices.DBObject dbObj  = obj as DatabaseServices.DBObject;
                // Any annotative state other than True counts as support, with no context lookup.
                if (dbObj.Annotative != DatabaseServices.AnnotativeStates.True)
                    return true;

                DatabaseServices.Database database = dbObj.Database;
                DatabaseServices.AnnotationScale cannoscale = database.Cannoscale;
                DatabaseServices.ObjectContextManager ocm = database.ObjectContextManager;
                // Looks up the context whose name matches the current annotation scale, among the
                // database's annotation scale contexts.
                DatabaseServices.ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
                DatabaseServices.ObjectContext context = occ.GetContext(cannoscale.Name);
                // If the current scale has no context entry, the annotative object is treated as
                // unsupported.
                if (context == null)
                    return false;

                return (dbObj.HasContext(context));
            }
            return false;
        } 

        /// <summary>
        /// Returns null when obj is not derived from DBObject or propDesc is null; otherwise it
        /// returns either the real value or the message string.
        /// </summary>
        public static Object getPropertyValue(Object obj, PM.IPropertyDescriptor propDesc)
        {
            if (PM.ClassValidator.isDerivedFrom(obj, typeof(DatabaseServices.DBObject)) && propDesc != null)
            {  
                if (doesEntitySupportCannoscale(obj))
                    return propDesc.getValue(obj);
                else
                    return UnsupportedScaleMessage;
            }
            return null;
        }

        public static String UnsupportedScaleMessage
        {
            get 
            { 
                // The text comes from the string resources, so it follows the loaded language.
                return StringResourceManager.GetString("Entity.UnsupportedScaleRep");
            }
        }

        /// <summary>
        /// Adds the same reference count times, so all entries share one object; a count of zero or
        /// less adds nothing.
        /// </summary>
        public static void populateCollection(System.Collections.IList list, Object value, int count)
        {
            for (int index = 0; index < count; index++)
                list.Add(value);
        }

	}
}

/*
 * Lazily creates one ResourceManager over this assembly's embedded resource set, together with a
 * culture built from the product's language id, and serves string lookups from them. GetString
 * returns the lookup key itself when the entry is null or a missing-resource exception is raised,
 * so absent entries display their key. The named properties are fixed keys routed through
 * GetString.
 */
using System;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Globalization;
using Autodesk.AutoCAD.Runtime.SystemObjects;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Class that handles string resources within the CustomPropertyManagement assembly.
    /// </summary>
    public static class StringResourceManager
    {
        /// <summary>
        /// Serves as the initialization flag: both fields are set together the first time
        /// initializeResourceManager runs.
        /// </summary>
        private static CultureInfo m_cultureInfo;
        private static ResourceManager m_resourceManager = null;

        /// <summary>
        /// Get a string that will be displayed in the UI.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetString(string name)
        {
            // Every public entry point calls this first, so the static fields are filled before
            // use.
            initializeResourceManager();
            string resource = null;
            try
            {
                resource = m_resourceManager.GetString(name, m_cultureInfo);
                if (resource != null)
                    return resource;
            }
            // Incorrect ID may cause this exception.
            catch (System.Resources.MissingManifestResourceException)
            {
            }
            // Localized String not found. 
            catch (System.Resources.MissingSatelliteAssemblyException)
            {
            }
            // Falling back to the key means a missing entry shows text such as "Common.Vertices"
            // rather than an empty string.
            return name;
        }

        // String lookup functions for Sub Property Names.
        public static string Origin { get { return GetString("Common.Origin"); } }
        /// <summary>
        /// Each access performs a fresh lookup; nothing is cached per property.
        /// </summary>
        public static string Position { get { return GetString("Common.Position"); } }
        public static string Vertices { get { return GetString("Common.Vertices"); } }
        public static string Unnamed { get { return GetString("Common.Unnamed"); } }
        public static string Unknown { get { return GetString("Common.Unknown"); } }
        public static string Material { get { return GetString("Common.Material"); } }
        public static string Materials { get { return GetString("Common.Materials"); } }
        public static string Other { get { return GetString("Common.Other"); } }

        public static ResourceManager ResourceManager
        {
            get
            {
                initializeResourceManager();
                return m_resourceManager;
            }
        }
        public static CultureInfo CultureInfo
        {
            get
            {
                initializeResourceManager();
                return m_cultureInfo;
            }
        }

        private static void initializeResourceManager()
        {
            if (m_cultureInfo == null)
            {
                // The second argument true lets the user's regional overrides apply to the culture
                // built from the product's language id.
                m_cultureInfo = new System.Globalization.CultureInfo(
                                        DynamicLinker.ProductLcid, true);

                Assembly assembly = Assembly.GetExecutingAssembly();
                // The base name is assembled from two fixed parts and must match the embedded
                // resource name for lookups to succeed.
                string resourceName = string.Format("{0}.{1}", "Autodesk.AutoCADApps.CustomPropertyManagement", "Resources");
                m_resourceManager = new System.Resources.ResourceManager(resourceName, assembly);
            }
        }
    }
}

/*
 * Property provider for Helix entities, backed by HelixProperties. getLocalString returns the
 * fixed text "Helix" rather than a resource lookup, while HelixProperties resolves its own name
 * from a resource id.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCADApps.PropertyManagement;
using System;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class HelixPropertyProvider : _GSimplePropertyProvider<HelixProperties, Helix>
    {
        public HelixPropertyProvider(Object obj1, Object obj2, IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider)
        {
        }

        public HelixPropertyProvider()
        {
        }

        protected override string getLocalString()
        {
            return "Helix";
        }
    }
}

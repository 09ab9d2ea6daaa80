/*
 * Creates generic property providers for database Curve entities. The base class is set to
 * groupable collection behaviour, and the class adds nothing beyond this one setting.
 */
using PM = Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.DatabaseServices;
using GenericProvider = Autodesk.AutoCADApps.PropertyManagement._GGenericPropertyProvider<Autodesk.AutoCAD.DatabaseServices.Curve>;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class CurvePropertyProviderFactory : PM._GPropertyProviderFactory<GenericProvider, Curve>
    {
        public CurvePropertyProviderFactory() : base(PropertyCollectionBehaviorType.Groupable) { }
    }
}

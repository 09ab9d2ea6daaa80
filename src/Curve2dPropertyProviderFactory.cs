/*
 * Creates generic property providers for 2D geometry curves. The base class is set to groupable
 * collection behaviour, and the class adds nothing beyond this one setting.
 */
using PM = Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.Geometry;
using GenericProvider = Autodesk.AutoCADApps.PropertyManagement._GGenericPropertyProvider<Autodesk.AutoCAD.Geometry.Curve2d>;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class Curve2dPropertyProviderFactory : PM._GPropertyProviderFactory<GenericProvider, Curve2d>
    {
        public Curve2dPropertyProviderFactory() : base(PropertyCollectionBehaviorType.Groupable) { }
    }
}

/*
 * Creates generic property providers for 3D geometry curves. The base class is set to groupable
 * collection behaviour, and the class adds nothing beyond this one setting.
 */
using PM = Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.Geometry;
using GenericProvider = Autodesk.AutoCADApps.PropertyManagement._GGenericPropertyProvider<Autodesk.AutoCAD.Geometry.Curve3d>;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class Curve3dPropertyProviderFactory : PM._GPropertyProviderFactory<GenericProvider, Curve3d>
    {
        public Curve3dPropertyProviderFactory() : base(PropertyCollectionBehaviorType.Groupable) { }
    }
}

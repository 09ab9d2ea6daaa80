/*
 * Creates generic property providers for 2D geometry vectors. The base class is set to groupable
 * collection behaviour, and the class adds nothing beyond this one setting.
 */
using PM = Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.Geometry;
using GenericProvider = Autodesk.AutoCADApps.PropertyManagement._GGenericPropertyProvider<Autodesk.AutoCAD.Geometry.Vector2d>;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class Vector2dPropertyProviderFactory : PM._GPropertyProviderFactory<GenericProvider, Vector2d>
    {
        public Vector2dPropertyProviderFactory() : base(PropertyCollectionBehaviorType.Groupable) { }
    }
}

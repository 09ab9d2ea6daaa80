/*
 * Creates generic property providers for 3D geometry points. The base class is set to groupable
 * collection behaviour, and the class adds nothing beyond this one setting.
 */
using PM = Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.Geometry;
using GenericProvider = Autodesk.AutoCADApps.PropertyManagement._GGenericPropertyProvider<Autodesk.AutoCAD.Geometry.Point3d>;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class Point3dPropertyProviderFactory : PM._GPropertyProviderFactory<GenericProvider, Point3d>
    {
        public Point3dPropertyProviderFactory() : base(PropertyCollectionBehaviorType.Groupable) { }
    }
}

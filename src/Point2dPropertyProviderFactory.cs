/*
 * Creates generic property providers for 2D geometry points. The base class is set to groupable
 * collection behaviour, and the class adds nothing beyond this one setting.
 */
using PM = Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.Geometry;
using GenericProvider = Autodesk.AutoCADApps.PropertyManagement._GGenericPropertyProvider<Autodesk.AutoCAD.Geometry.Point2d>;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class Point2dPropertyProviderFactory : PM._GPropertyProviderFactory<GenericProvider, Point2d>
    {
        public Point2dPropertyProviderFactory() : base(PropertyCollectionBehaviorType.Groupable) { }
    }
}

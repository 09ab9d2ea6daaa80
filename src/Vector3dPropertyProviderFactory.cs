/*
 * Creates generic property providers for 3D geometry vectors. The base class is set to groupable
 * collection behaviour, and the class adds nothing beyond this one setting.
 */
using PM = Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.Geometry;
using GenericProvider = Autodesk.AutoCADApps.PropertyManagement._GGenericPropertyProvider<Autodesk.AutoCAD.Geometry.Vector3d>;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class Vector3dPropertyProviderFactory : PM._GPropertyProviderFactory<GenericProvider, Vector3d>
    {
        public Vector3dPropertyProviderFactory() : base(PropertyCollectionBehaviorType.Groupable) { }
    }
}

/*
 * Registers a fixed list of property provider factory types with the property manager when the
 * extension loads, and unregisters the same list when it unloads. Initialize and Terminate each
 * fetch the manager instance and do nothing if it is null. Each factory type goes through a
 * private helper that discards any exception, so one failing type does not stop the rest of the
 * list. The two lists name the same types in the same order; keeping them paired means every
 * factory registered at load is also removed at unload.
 */
using System;

using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders;
using Leader = Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.Leader;

/// <summary>
/// As an IExtensionApplication, AutoCAD calls Initialize when this assembly is loaded and Terminate
/// when the application shuts down, so registration lasts for the whole session.
/// </summary>
public class AcCustomPropertyProvider : IExtensionApplication
{
    public void Initialize()
    {
        // The manager is fetched again rather than cached in a field; when getInstance returns
        // null, no factory is registered and no error is reported.
        PropertyProviderManager mgr = PropertyProviderManager.getInstance();
        if (mgr != null) {
            // Each registration is independent: an exception thrown for one factory type is
            // swallowed in the helper, and the following types are still attempted.
            registerCustomProviderFactory(typeof(BlockTableRecordContentPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(BlockTableRecordPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Curve2dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Curve3dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(CurvePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(FacePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(HatchProviderFactory), mgr);
            // This type is qualified through the Leader alias declared at the top of the file, not
            // through the namespace imported by the using directive above.
            registerCustomProviderFactory(typeof(Leader.LeaderProviderFactory), mgr);
            registerCustomProviderFactory(typeof(MlinePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Point2dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Point3dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(SplineProviderFactory), mgr);
            registerCustomProviderFactory(typeof(SurfaceProviderFactory), mgr);
            registerCustomProviderFactory(typeof(TableContentPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(TableDataLinkPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(TablePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Vector2dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Vector3dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(PolylineProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Polyline2dProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Polyline3dProviderFactory), mgr);
            registerCustomProviderFactory(typeof(RegionPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Solid2dPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(PolyfaceMeshPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(PolygonMeshPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(HelixPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(TracePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(BlockReferenceProviderFactory), mgr);
            registerCustomProviderFactory(typeof(Solid3dProviderFactory), mgr);
            registerCustomProviderFactory(typeof(DBTextPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(DimensionPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(MTextPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(FeatureControlFramePropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(MLeaderPropertyProviderFactory), mgr);
            registerCustomProviderFactory(typeof(MLeaderAttributeCollectionProviderFactory), mgr);
        }
    }

    /// <summary>
    /// Mirrors Initialize with the same types in the same order. A factory left off this list stays
    /// registered with the manager after unload.
    /// </summary>
    public void Terminate()
    {
        // A null manager at shutdown skips every unregistration silently.
        PropertyProviderManager mgr = PropertyProviderManager.getInstance();
        if (mgr != null) {
            unregisterCustomProviderFactory(typeof(BlockTableRecordContentPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(BlockTableRecordPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Curve2dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Curve3dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(CurvePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(FacePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(HatchProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Leader.LeaderProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(MlinePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Point2dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Point3dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(SplineProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(SurfaceProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(TableContentPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(TableDataLinkPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(TablePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Vector2dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Vector3dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(PolylineProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Polyline2dProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Polyline3dProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(RegionPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Solid2dPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(PolyfaceMeshPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(PolygonMeshPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(HelixPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(TracePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(BlockReferenceProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(Solid3dProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(DBTextPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(DimensionPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(MTextPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(FeatureControlFramePropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(MLeaderPropertyProviderFactory), mgr);
            unregisterCustomProviderFactory(typeof(MLeaderAttributeCollectionProviderFactory), mgr);
        }
    }

    /// <summary>
    /// Wraps the manager call so that any exception is discarded without logging; the caller cannot
    /// tell whether the factory type was actually registered.
    /// </summary>
    private void registerCustomProviderFactory(Type factoryType,
                                               PropertyProviderManager mgr)
    {
        // The catch takes every System.Exception, so failures such as a duplicate registration or
        // an unsuitable type both end here and are ignored.
        try
        {
            mgr.registerCustomProviderFactory(factoryType);
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Same pattern for removal: a failure, for example for a type whose registration had itself
    /// failed, is swallowed so the remaining types are still unregistered.
    /// </summary>
    private void unregisterCustomProviderFactory(Type factoryType,
                                                 PropertyProviderManager mgr)
    {
        try
        {
            mgr.unregisterCustomProviderFactory(factoryType);
        }
        catch (System.Exception)
        {
        }
    }
}

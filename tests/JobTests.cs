using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCADApps;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders;
using Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.Leader;
using Xunit;
using AnnoPoint = Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep.Point3d;

namespace CustomPropertyManagement.Tests
{
    /// <summary>One test for each job of the plug-in, run as the host runs it.</summary>
    public class JobTests : PluginTest
    {
        private static readonly Point3d Origin = new Point3d(0, 0, 0);

        [Fact]
        public void Job01_LoadRegistersEveryFactoryAndUnloadRemovesThem()
        {
            Plugin.Terminate();
            // A factory that is registered already fails to register again; the others still do.
            PropertyProviderManager.getInstance().registerCustomProviderFactory(typeof(HatchProviderFactory));
            Plugin.Initialize();

            BlockTableRecord block = new BlockTableRecord();
            Table table = new Table();
            Point3d p = new Point3d(1, 2, 3);
            var kinds = new List<(object, Type)>
            {
                (new BlockTableRecordContentDescriptorValue(block), typeof(_GGenericPropertyProvider<BlockTableRecordContentDescriptorValue>)),
                (block, typeof(BlockTableRecordPropertyProvider)),
                (new LineSegment2d(new Point2d(0, 0), new Point2d(1, 1)), typeof(_GGenericPropertyProvider<Curve2d>)),
                (new LineSegment3d(Origin, p), typeof(_GGenericPropertyProvider<Curve3d>)),
                (new Line(Origin, p), typeof(_GGenericPropertyProvider<Curve>)),
                (new Face(Origin, p, p, p), typeof(FacePropertyProvider)),
                (new Hatch(), typeof(HatchPropertyProvider)),
                (new Autodesk.AutoCAD.DatabaseServices.Leader(), typeof(LeaderPropertyProvider)),
                (new Mline(), typeof(MlinePropertyProvider)),
                (new Point2d(1, 2), typeof(_GGenericPropertyProvider<Point2d>)),
                (p, typeof(_GGenericPropertyProvider<Point3d>)),
                (new Spline(1, new Point3dCollection(), new double[0], new Point3dCollection()), typeof(SplinePropertyProvider)),
                (new LoftedSurface(), typeof(SurfacePropertyProvider)),
                (new TableContentDescriptorValue(table), typeof(_GGenericPropertyProvider<TableContentDescriptorValue>)),
                (new TableDataLinkDescriptorValue(table), typeof(_GGenericPropertyProvider<TableDataLinkDescriptorValue>)),
                (table, typeof(TablePropertyProvider)),
                (new Vector2d(1, 0), typeof(_GGenericPropertyProvider<Vector2d>)),
                (new Vector3d(1, 0, 0), typeof(_GGenericPropertyProvider<Vector3d>)),
                (new Polyline(), typeof(PolylinePropertyProvider)),
                (new Polyline2d(), typeof(Polyline2dPropertyProvider)),
                (new Polyline3d(), typeof(Polyline3dPropertyProvider)),
                (new Region(), typeof(RegionPropertyProvider)),
                (new Solid(Origin, p, p, p), typeof(Solid2dPropertyProvider)),
                (new PolyFaceMesh(), typeof(PolyfaceMeshPropertyProvider)),
                (new PolygonMesh(), typeof(PolygonMeshPropertyProvider)),
                (new Helix(Origin, new Vector3d(0, 0, 1), p, 1, 1), typeof(HelixPropertyProvider)),
                (new Trace(Origin, p, p, p), typeof(TracePropertyProvider)),
                (new BlockReference(Origin, ObjectId.Null), typeof(BlockReferencePropertyProvider)),
                (new Solid3d(), typeof(Solid3dPropertyProvider)),
                (new DBText(), typeof(DBTextPropertyProvider)),
                (new RotatedDimension(), typeof(DimensionPropertyProvider)),
                (new MText(), typeof(MTextPropertyProvider)),
                (new FeatureControlFrame(), typeof(FeatureControlFramePropertyProvider)),
                (new MLeader(), typeof(MLeaderPropertyProvider)),
                (new MLeaderBlockAttributeCollection(), typeof(DisposableCollectionPropertyProvider)),
            };
            Assert.Equal(35, kinds.Count);
            foreach ((object obj, Type providerType) in kinds)
                Assert.IsType(providerType, Provider(obj, obj));

            Plugin.Terminate();
            foreach ((object obj, Type providerType) in kinds)
                Assert.Null(Provider(obj, obj));
        }

        [Fact]
        public void Job02_DisplayNamesComeFromTheResources()
        {
            Assert.Equal("Control Vertices", StringResourceManager.GetString("Spline.ControlPoints"));
            Assert.Equal("Vertices", StringResourceManager.Vertices);
            Assert.Equal("No.Such.Key", StringResourceManager.GetString("No.Such.Key"));
        }
    }
}

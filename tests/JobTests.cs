/*
 * Exercises each job of the property plug-in the way the host drives it. Each test builds host
 * objects, often placed in the two drawings the base class offers, and asks for a provider over a
 * pair of them. It then checks the property names in order, display names, each side's values and
 * equivalence, read through the helpers First, Second, Property and Names by property name.
 * Several tests change an object after its provider exists, by adding a scale context, an
 * extension dictionary entry, a direction, a cell edit or block content, and still expect the new
 * value. Providers must therefore read the objects when asked, not when made. Job01 also checks
 * that Terminate takes away every provider that Initialize gave.
 */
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
using AnnoPerScaleRep = Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep;
using AnnoPoint = Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep.Point3d;

namespace CustomPropertyManagement.Tests
{
    /// <summary>One test for each job of the plug-in, run as the host runs it.</summary>
    public class JobTests : PluginTest
    {
        [Fact]
        public void Job01_LoadRegistersEveryFactoryAndUnloadRemovesThem()
        {
            // Unloading first leaves no factories, so the hatch factory can be registered by hand
            // before Initialize runs and meets it as a duplicate.
            Plugin.Terminate();
            // A factory that is registered already fails to register again; the others still do.
            PropertyProviderManager.getInstance().registerCustomProviderFactory(typeof(HatchProviderFactory));
            Plugin.Initialize();

            BlockTableRecord block = new BlockTableRecord();
            Table table = new Table();
            Point3d p = new Point3d(1, 2, 3);
            // Each pair holds a sample object and the provider type it must get, with the sample
            // passed as both sides. Geometry values and descriptor values share the generic
            // provider closed over their type, while entities get a provider of their own.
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
            // The count pins the table at 35 rows, so a row dropped or added by mistake shows up
            // here before the type checks run.
            Assert.Equal(35, kinds.Count);
            foreach ((object obj, Type providerType) in kinds)
                Assert.IsType(providerType, Provider(obj, obj));

            // After unload no factory is left, so every one of the same objects must get null
            // rather than a provider.
            Plugin.Terminate();
            foreach ((object obj, Type providerType) in kinds)
                Assert.Null(Provider(obj, obj));
        }

        [Fact]
        public void Job02_DisplayNamesComeFromTheResources()
        {
            // A known key resolves to its display text, and the typed accessor reads the same
            // resources. An unknown key comes back unchanged rather than as null or an exception.
            Assert.Equal("Control Vertices", StringResourceManager.GetString("Spline.ControlPoints"));
            Assert.Equal("Vertices", StringResourceManager.Vertices);
            Assert.Equal("No.Such.Key", StringResourceManager.GetString("No.Such.Key"));
        }

        [Fact]
        public void Job03_AnnotativeValuesShowOnlyWithTheCurrentScale()
        {
            // The three texts have equal height and position and differ in annotative state, scale
            // context and drawing, so any difference reported comes from the annotative handling.
            DBText plain = new DBText { Height = 2.5, Position = new Point3d(1, 2, 3) };
            DBText scaled = new DBText { Height = 2.5, Position = new Point3d(1, 2, 3), Annotative = AnnotativeStates.True };
            DBText unscaled = new DBText { Height = 2.5, Position = new Point3d(1, 2, 3), Annotative = AnnotativeStates.True };
            IPropertyProvider provider = Compare(plain, scaled);
            // The context is added after the provider is made. The equal values and equivalence
            // below show that the provider reads the current scale when asked.
            scaled.AddContext(Drawing2.Cannoscale);
            Assert.Equal(2.5, Second(provider, "Height"));
            Assert.Equal(3.0, ((AnnoPoint)Second(provider, "Position")).Z);
            Assert.True(provider.arePropertiesEquivalent());

            // This text is annotative and sits in the second drawing, but it has no context for
            // the current scale. Its height and each coordinate of its position are therefore
            // expected as Unsupported, which makes the pair not equivalent.
            provider = Provider(plain, Drawing2.AddDBObject(unscaled));
            Assert.Equal(2.5, First(provider, "Height"));
            Assert.Equal(Unsupported, Second(provider, "Height"));
            AnnoPoint position = (AnnoPoint)Second(provider, "Position");
            Assert.Equal(new[] { Unsupported, Unsupported, Unsupported }, new[] { position.X, position.Y, position.Z });
            Assert.False(provider.arePropertiesEquivalent());
        }

        [Fact]
        public void Job04_BlockReferenceScaleIsInTheDrawingsUnits()
        {
            // Reference is given meters while the drawings use millimeters. Factors of 1000, 2000
            // and 1000 are expected to read as 1, 2 and 1, each divided by the 1000 millimeters in
            // a meter.
            BlockReference first = Reference(Drawing1, UnitsValue.Meters), second = Reference(Drawing2, UnitsValue.Meters);
            Drawing1.Insunits = Drawing2.Insunits = UnitsValue.Millimeters;
            first.ScaleFactors = second.ScaleFactors = new Scale3d(1000, 2000, 1000);
            // Only the first reference is rotated, so Rotation must differ while Scale, equal on
            // both sides, stays equivalent.
            first.Rotation = 0.5;
            IPropertyProvider provider = Compare(first, second);

            // The provider exposes exactly these three properties, in this order.
            Assert.Equal(new[] { "Scale", "Rotation", "Position" }, Names(provider));
            Assert.Equal("Scale", Property(provider, "Scale").DisplayName);
            AnnoPerScaleRep.Scale3d scale = (AnnoPerScaleRep.Scale3d)First(provider, "Scale");
            Assert.Equal(new object[] { 1.0, 2.0, 1.0 }, new[] { scale.X, scale.Y, scale.Z });
            Assert.Equal(0.5, First(provider, "Rotation"));
            Assert.Equal(1.0, ((AnnoPoint)First(provider, "Position")).X);
            Assert.True(provider.isPropertyEquivalent(Property(provider, "Scale")));
            Assert.False(provider.isPropertyEquivalent(Property(provider, "Rotation")));
        }

        [Fact]
        public void Job05_BlocksMatchWhenTheirEntitiesMatchOneByOne()
        {
            // Both blocks get the same two numbers. Below, a second number of 4.5 against 3.5
            // gives a block that must not match.
            BlockTableRecord block = Block(Drawing1, 2.5, 3.5), other = Block(Drawing2, 2.5, 3.5);
            block.AppendEntity(new Line(Origin, new Point3d(3, 4, 0)));
            other.AppendEntity(new Line(Origin, new Point3d(3, 4, 0)));
            // Blocks are passed by object id, and the single content property stands for their
            // entities. Two blocks with equal parameters and one equal line each are expected to
            // match.
            IPropertyProvider provider = Provider(block.ObjectId, other.ObjectId);
            Assert.Equal(new[] { "BlockTableRecordContent" }, Names(provider));
            Assert.Equal("Block", provider.Name);
            Assert.True(provider.arePropertiesEquivalent());

            // A block that differs only in the second number passed to Block must not match.
            Assert.False(Provider(block.ObjectId, Block(Drawing2, 2.5, 4.5).ObjectId).arePropertiesEquivalent());
            // An extra text on one side makes the entity lists differ in length, which must also
            // break the match.
            other.AppendEntity(new DBText { Height = 4.5 });
            Assert.False(Provider(block.ObjectId, other.ObjectId).arePropertiesEquivalent());

            // A block from an external reference gets no provider at all.
            BlockTableRecord xref = Block(Drawing2, 2.5, 3.5);
            xref.IsFromExternalReference = true;
            Assert.Null(Provider(block.ObjectId, xref.ObjectId));

            // The content value of each side gets its own provider when paired, but a descriptor
            // built over a null block does not.
            object content = First(provider, "BlockTableRecordContent");
            Assert.NotNull(Provider(content, Second(provider, "BlockTableRecordContent")));
            Assert.Null(Provider(new BlockTableRecordContentDescriptorValue(null), content));
        }

        [Fact]
        public void Job06_GeometryValuesGetTheGenericProvider()
        {
            // Points that differ only in Z expose X, Y and Z as separate properties and are not
            // equivalent.
            IPropertyProvider provider = Provider(new Point3d(1, 2, 3), new Point3d(1, 2, 4));
            Assert.Equal(new[] { "X", "Y", "Z" }, Names(provider));
            Assert.Equal(new object[] { 1.0, 2.0, 3.0 }, new[] { First(provider, "X"), First(provider, "Y"), First(provider, "Z") });
            Assert.False(provider.arePropertiesEquivalent());

            // Segments expose their two end points, and equal segments are equivalent.
            provider = Provider(new LineSegment3d(Origin, new Point3d(1, 0, 0)), new LineSegment3d(Origin, new Point3d(1, 0, 0)));
            Assert.Equal(new[] { "StartPoint", "EndPoint" }, Names(provider));
            Assert.True(provider.arePropertiesEquivalent());
            // The line from the origin to (3, 4, 0) has length 5, the square root of 9 + 16.
            Assert.Equal(5.0, First(Provider(new Line(Origin, new Point3d(3, 4, 0)), new Line(Origin, Origin)), "Length"));
            Assert.True(Compare(new Line(Origin, new Point3d(6, 8, 0)), new Line(Origin, new Point3d(6, 8, 0))).arePropertiesEquivalent());
            // Both lines have length 10 and direction (6, 8, 0), yet the shifted start keeps them
            // apart, so equivalence covers more than length.
            Assert.False(Compare(new Line(Origin, new Point3d(6, 8, 0)), new Line(new Point3d(1, 0, 0), new Point3d(7, 8, 0))).arePropertiesEquivalent());
        }

        [Fact]
        public void Job07_FaceAreaAndVertices()
        {
            // The corners form a 2 by 2 square, so Area is 4. The second face moves its last
            // corner to (0, 3, 0), which changes only Vertices.
            Point3d[] corners = { Origin, new Point3d(2, 0, 0), new Point3d(2, 2, 0), new Point3d(0, 2, 0) };
            IPropertyProvider provider = Compare(new Face(corners[0], corners[1], corners[2], corners[3]),
                                                 new Face(corners[0], corners[1], corners[2], new Point3d(0, 3, 0)));
            Assert.Equal(new[] { "Area", "Vertices" }, Names(provider));
            Assert.Equal(4.0, First(provider, "Area"));
            Assert.Equal(corners, (Point3dCollection)First(provider, "Vertices"));
            Assert.False(provider.isPropertyEquivalent(Property(provider, "Vertices")));
        }

        [Fact]
        public void Job08_HatchOriginGradientColorsAndCentring()
        {
            // Only the first hatch has extents and two gradient colors, and only the second sets a
            // gradient shift. Both share the origin and the first color, red at 0.
            Color red = new Color(255, 0, 0), blue = new Color(0, 0, 255);
            Hatch first = new Hatch { Origin = new Point2d(1.5, 2.5), GeometricExtents = new Extents3d(new Point3d(1, 1, 0), new Point3d(4, 5, 0)) };
            Hatch second = new Hatch { Origin = new Point2d(1.5, 2.5), GradientShift = 0.5f };
            first.SetGradientColors(new GradientColor(red, 0), new GradientColor(blue, 1));
            second.SetGradientColors(new GradientColor(red, 0));
            IPropertyProvider provider = Compare(first, second);

            Assert.Equal(new[] { "Location", "Origin", "GradientColor1", "GradientColor2", "GradientCentered" }, Names(provider));
            // Location is the minimum point of the extents, (1, 1, 0).
            Assert.Equal(new Point3d(1, 1, 0), First(provider, "Location"));
            Assert.Equal(new Point2d(1.5, 2.5), First(provider, "Origin"));
            Assert.True(provider.isPropertyEquivalent(Property(provider, "Origin")));
            Assert.True(provider.isPropertyEquivalent(Property(provider, "GradientColor1")));
            Assert.Equal(blue, First(provider, "GradientColor2"));
            // The second hatch has a single gradient color, so its second color reads null rather
            // than a default color.
            Assert.Null(Second(provider, "GradientColor2"));
            // Centered is true with no shift set and false with the shift of 0.5.
            Assert.Equal(true, First(provider, "GradientCentered"));
            Assert.Equal(false, Second(provider, "GradientCentered"));
            Assert.Equal("Gradient Color 1", Property(provider, "GradientColor1").DisplayName);
        }

        [Fact]
        public void Job09_LeaderTypeArrowheadAssociativityAndVertices()
        {
            // The helper is given true for the first leader and false for the second. The checks
            // below show the first as a spline with arrow and the second as a line with arrow.
            Autodesk.AutoCAD.DatabaseServices.Leader first = Leader(true), second = Leader(false);
            IPropertyProvider provider = Compare(first, second);
            // The extension dictionary and its ACAD_DIMASSOC entry are added after the provider is
            // made. Associative reads true for the first leader and false for the second, which
            // has no such entry.
            first.CreateExtensionDictionary();
            AddEntry(first.ExtensionDictionary, "ACAD_DIMASSOC");

            Assert.Equal(new[] { "Type", "ArrowheadType", "Associative", "Vertices" }, Names(provider));
            Assert.Equal(LeaderType.SplineWithArrow, First(provider, "Type"));
            Assert.Equal(LeaderType.LineWithArrow, Second(provider, "Type"));
            Assert.Equal(ArrowheadType.ArrowDot, First(provider, "ArrowheadType"));
            Assert.Equal(true, First(provider, "Associative"));
            Assert.Equal(false, Second(provider, "Associative"));
            AnnoPerScaleRep.Point3dCollection vertices = (AnnoPerScaleRep.Point3dCollection)First(provider, "Vertices");
            // Both leaders have vertices at X 0 and 4, so Vertices stays equivalent even though
            // the leader types differ.
            Assert.Equal(new object[] { 0.0, 4.0 }, vertices.ConvertAll(vertex => vertex.X));
            Assert.True(provider.isPropertyEquivalent(Property(provider, "Vertices")));
        }

        [Fact]
        public void Job10_MultilineLengthAndVertices()
        {
            // The first multiline runs 3 along X and then 4 along Y, so its length is 3 + 4 = 7.
            // The second stops after the first leg and gives 3.
            IPropertyProvider provider = Compare(Mline(Origin, new Point3d(3, 0, 0), new Point3d(3, 4, 0)), Mline(Origin, new Point3d(3, 0, 0)));
            Assert.Equal(new[] { "Length", "Vertices" }, Names(provider));
            Assert.Equal(7.0, First(provider, "Length"));
            Assert.Equal(3.0, Second(provider, "Length"));
            Assert.Equal(3, ((Point3dCollection)First(provider, "Vertices")).Count);
        }

        [Fact]
        public void Job11_SplineFitPointsControlPointsAndLength()
        {
            // Both splines share their control and fit points and differ only in the weight of the
            // middle control point, 2 against 1.
            Point3dCollection controls = new Point3dCollection { Origin, new Point3d(3, 0, 0), new Point3d(3, 4, 0) };
            Point3dCollection fits = new Point3dCollection { Origin, new Point3d(3, 4, 0) };
            IPropertyProvider provider = Compare(new Spline(1, controls, new[] { 1.0, 2.0, 1.0 }, fits),
                                                 new Spline(1, controls, new[] { 1.0, 1.0, 1.0 }, fits));

            // The control points go under the name Control points, and their display text comes
            // from the resource key used in Job02.
            Assert.Equal(new[] { "FitPoints", "Control points", "Length" }, Names(provider));
            Assert.Equal("Control Vertices", Property(provider, "Control points").DisplayName);
            Assert.Equal(fits, (Point3dCollection)First(provider, "FitPoints"));
            SplineControlPointCollection points = (SplineControlPointCollection)First(provider, "Control points");
            // Each control point carries its weight, so the middle one reads X 3 with weight 2,
            // and the weights alone make the property differ.
            Assert.Equal(new[] { 3.0, 2.0 }, new[] { points[1].X, points[1].Weight });
            Assert.False(provider.isPropertyEquivalent(Property(provider, "Control points")));
            // The expected length of 7 is the two legs of 3 and 4 between the control points,
            // checked to nine decimal places.
            Assert.Equal(7.0, (double)First(provider, "Length"), 9);
        }

        [Fact]
        public void Job12_SurfacePropertiesFollowTheKindOfSurface()
        {
            Extents3d extents = new Extents3d(new Point3d(1, 2, 3), new Point3d(4, 5, 6));
            // Each of the three surface kinds here starts with Location, the minimum of its
            // extents, and adds its own properties: cross sections for a lofted surface; rotation,
            // twist, scale and bank for a swept one; taper for an extruded one.
            IPropertyProvider lofted = Compare(new LoftedSurface { NumCrossSections = 3, GeometricExtents = extents }, new LoftedSurface { NumCrossSections = 4 });
            Assert.Equal(new[] { "Location", "NumCrossSections" }, Names(lofted));
            Assert.Equal(new Point3d(1, 2, 3), First(lofted, "Location"));
            Assert.Equal(3, First(lofted, "NumCrossSections"));

            // Only the first swept surface sets values; the second keeps its defaults.
            IPropertyProvider swept = Compare(new SweptSurface { ProfileRotation = 0.5, Twist = 0.25, Scale = 2, Bank = true }, new SweptSurface());
            Assert.Equal(new[] { "Location", "ProfileRotation", "Twist", "Scale", "Bank" }, Names(swept));
            Assert.Equal(new object[] { 0.5, 0.25, 2.0, true }, new[] { First(swept, "ProfileRotation"), First(swept, "Twist"), First(swept, "Scale"), First(swept, "Bank") });

            IPropertyProvider extruded = Compare(new ExtrudedSurface { TaperAngle = 0.1 }, new ExtrudedSurface { TaperAngle = 0.1 });
            Assert.Equal(new[] { "Location", "TaperAngle" }, Names(extruded));
            Assert.Equal(0.1, First(extruded, "TaperAngle"));
            Assert.True(extruded.arePropertiesEquivalent());
        }

        [Fact]
        public void Job13_TableContentRotationDataLinkAndBreaks()
        {
            // Both tables start with the same cells. Only the first gets a direction, break
            // settings and options.
            Table first = Table("a", "b"), second = Table("a", "b");
            first.Direction = new Vector3d(0, 1, 0);
            first.SetBreakHeight(0, 12);
            first.SetBreakSpacing(3);
            // Two flags are set, so of the four option properties below only the first and the
            // last are expected to be true.
            first.BreakOptions = TableBreakOptions.RepeatTopLabels | TableBreakOptions.AllowManualHeights;
            IPropertyProvider provider = Compare(first, second);

            Assert.Equal(new[] { "TableContent", "TableRotation", "CellDataLink", "TableBreakHeight", "TableBreakSpacing",
                                 "TableBreakOptionRepeatToLabels", "TableBreakOptionRepeatBottomLabels",
                                 "TableBreakOptionManualPosition", "TableBreakOptionManualHeights" }, Names(provider));
            Assert.True(provider.isPropertyEquivalent(Property(provider, "TableContent")));
            Assert.True(provider.isPropertyEquivalent(Property(provider, "CellDataLink")));
            // Direction (0, 1, 0) points along Y, which gives a rotation of pi / 2.
            Assert.Equal(Math.PI / 2, First(provider, "TableRotation"));
            // The direction is changed after the provider exists and still shows. (0, -1, 0) reads
            // as 3 pi / 2, counted the full way round rather than as -pi / 2.
            second.Direction = new Vector3d(0, -1, 0);
            Assert.Equal(3 * Math.PI / 2, (double)Second(provider, "TableRotation"), 12);
            Assert.Equal(new object[] { 12.0, 3.0, true, false, false, true },
                         new[] { First(provider, "TableBreakHeight"), First(provider, "TableBreakSpacing"),
                                 First(provider, "TableBreakOptionRepeatToLabels"), First(provider, "TableBreakOptionRepeatBottomLabels"),
                                 First(provider, "TableBreakOptionManualPosition"), First(provider, "TableBreakOptionManualHeights") });

            // Editing one cell of the second table afterwards makes the content properties no
            // longer equivalent.
            second.Cells[0, 1].TextString = "c";
            Assert.False(provider.isPropertyEquivalent(Property(provider, "TableContent")));
            // The content and data link values pair up under the generic provider, as in Job01.
            Assert.IsType<_GGenericPropertyProvider<TableContentDescriptorValue>>(Provider(First(provider, "TableContent"), Second(provider, "TableContent")));
            Assert.IsType<_GGenericPropertyProvider<TableDataLinkDescriptorValue>>(Provider(First(provider, "CellDataLink"), Second(provider, "CellDataLink")));
        }

        [Fact]
        public void Job14_PolylineVerticesWithWidthsAndSegments()
        {
            Polyline first = new Polyline(), second = new Polyline();
            // AddVertexAt takes the index, point, bulge, start width and end width. The bulge of 1
            // on the second vertex makes its segment an arc, while the zero bulges give lines.
            first.AddVertexAt(0, new Point2d(0, 0), 0, 1, 2);
            first.AddVertexAt(1, new Point2d(5, 0), 1, 0, 0);
            first.AddVertexAt(2, new Point2d(5, 5), 0, 0, 0);
            second.AddVertexAt(0, new Point2d(0, 0), 0, 1, 2);
            IPropertyProvider provider = Compare(first, second);

            PolylineVertexCollection vertices = (PolylineVertexCollection)First(provider, "Vertices");
            Assert.Equal(new object[] { 0.0, 0.0, 1.0, 2.0, SegmentType.Line },
                         new object[] { vertices[0].X, vertices[0].Y, vertices[0].StartWidth, vertices[0].EndWidth, vertices[0].SegmentType });
            Assert.Equal(SegmentType.Arc, vertices[1].SegmentType);
            Assert.Equal(5.0, vertices[2].Y);
            // The second polyline has only its first vertex, so the pair is not equivalent.
            Assert.False(provider.arePropertiesEquivalent());
        }

        [Fact]
        public void Job15_Polyline2dAnd3dVerticesInOrder()
        {
            Point3dCollection points = new Point3dCollection { Origin, new Point3d(1, 0, 0), new Point3d(1, 1, 0) };
            // A 2D polyline built from three points lists them as vertex objects in the same
            // order. The empty one gives null rather than an empty list.
            IPropertyProvider provider2d = Compare(new Polyline2d(points), new Polyline2d());
            VertexObjectList vertices = (VertexObjectList)First(provider2d, "Vertices");
            Assert.Equal(points, vertices.ConvertAll(vertex => ((Vertex2d)vertex).Position));
            Assert.Null(Second(provider2d, "Vertices"));

            // The 3D polylines differ only in the closed flag, which is not among the properties,
            // so the pair stays equivalent.
            IPropertyProvider provider3d = Compare(new Polyline3d(Poly3dType.SimplePoly, points, false), new Polyline3d(Poly3dType.SimplePoly, points, true));
            Assert.Equal(new[] { "Vertices" }, Names(provider3d));
            Assert.Equal(points[2], ((PolylineVertex3d)((VertexObjectList)First(provider3d, "Vertices"))[2]).Position);
            Assert.True(provider3d.arePropertiesEquivalent());
        }

        [Fact]
        public void Job16_RegionBounds()
        {
            Extents3d extents = new Extents3d(Origin, new Point3d(10, 5, 0));
            // The region's Origin is null, and its bounds come from the extents: LowerBound is the
            // origin and UpperBound is (10, 5, 0).
            IPropertyProvider provider = Compare(new Region { GeometricExtents = extents }, new Region { GeometricExtents = extents });
            Assert.Equal(new[] { "Origin", "LowerBound", "UpperBound" }, Names(provider));
            Assert.Null(First(provider, "Origin"));
            Assert.Equal(Origin, First(provider, "LowerBound"));
            Assert.Equal(new Point3d(10, 5, 0), First(provider, "UpperBound"));
            Assert.True(provider.arePropertiesEquivalent());
        }

        [Fact]
        public void Job17_SolidAndTraceCorners()
        {
            Point3d[] corners = { Origin, new Point3d(1, 0, 0), new Point3d(0, 1, 0), new Point3d(1, 1, 0) };
            // Solid and Trace both list their four corners in the order given. The trace pair
            // differs only in the fourth corner.
            IPropertyProvider solid = Compare(new Solid(corners[0], corners[1], corners[2], corners[3]), new Solid(corners[0], corners[1], corners[2], corners[3]));
            Assert.Equal(corners, (Point3dCollection)First(solid, "Vertices"));
            Assert.True(solid.arePropertiesEquivalent());

            IPropertyProvider trace = Compare(new Trace(corners[0], corners[1], corners[2], corners[3]), new Trace(corners[0], corners[1], corners[2], Origin));
            Assert.Equal(corners, (Point3dCollection)First(trace, "Vertices"));
            Assert.False(trace.arePropertiesEquivalent());
        }

        [Fact]
        public void Job18_MeshVerticesInOrder()
        {
            // The polyface mesh also gets one face record over the three vertices. For both kinds
            // of mesh, Vertices still lists only the points, in order.
            Point3d[] points = { Origin, new Point3d(1, 0, 0), new Point3d(1, 1, 1) };
            PolyFaceMesh polyface = new PolyFaceMesh();
            PolygonMesh polygon = new PolygonMesh();
            foreach (Point3d point in points)
            {
                polyface.AppendVertex(new PolyFaceMeshVertex(point));
                polygon.AppendVertex(new PolygonMeshVertex(point));
            }
            polyface.AppendFaceRecord(new FaceRecord(1, 2, 3, 0));

            IPropertyProvider provider = Compare(polyface, new PolyFaceMesh());
            Assert.Equal(points, (Point3dCollection)First(provider, "Vertices"));
            // Against an empty mesh the pair is not equivalent.
            Assert.False(provider.arePropertiesEquivalent());
            provider = Compare(polygon, new PolygonMesh());
            Assert.Equal(points, (Point3dCollection)First(provider, "Vertices"));
        }

        [Fact]
        public void Job19_HelixPositionAndRotation()
        {
            // Both helices have their axis along Z through the origin. The start point (0, 5, 0)
            // lies a quarter turn from X and gives Rotation pi / 2, while (5, 0, 0) gives 0.
            Helix helix = new Helix(Origin, new Vector3d(0, 0, 1), new Point3d(0, 5, 0), 10, 3);
            IPropertyProvider provider = Compare(helix, new Helix(Origin, new Vector3d(0, 0, 1), new Point3d(5, 0, 0), 10, 3));
            Assert.Equal(new[] { "Position", "Rotation" }, Names(provider));
            Assert.Equal(Origin, First(provider, "Position"));
            Assert.Equal(Math.PI / 2, (double)First(provider, "Rotation"), 12);
            Assert.Equal(0.0, (double)Second(provider, "Rotation"), 12);
        }

        [Fact]
        public void Job20_Solid3dPosition()
        {
            // Equal positions make the two solids equivalent.
            IPropertyProvider provider = Compare(new Solid3d { Position = new Point3d(1, 2, 3) }, new Solid3d { Position = new Point3d(1, 2, 3) });
            Assert.Equal(new Point3d(1, 2, 3), First(provider, "Position"));
            Assert.True(provider.arePropertiesEquivalent());
        }

        [Fact]
        public void Job21_TextValues()
        {
            // The texts differ in justification, and the second is annotative with the current
            // scale context. Their equal positions still count as equivalent.
            DBText first = new DBText { Height = 2.5, Justify = AttachmentPoint.MiddleCenter, Rotation = 0.5, Position = new Point3d(1, 2, 0) };
            DBText second = new DBText { Height = 2.5, Justify = AttachmentPoint.TopLeft, Rotation = 0.5, Position = new Point3d(1, 2, 0), Annotative = AnnotativeStates.True };
            second.AddContext(Drawing2.Cannoscale);
            IPropertyProvider provider = Compare(first, second);
            Assert.Equal(new[] { "Height", "Justify", "Rotation", "Position" }, Names(provider));
            Assert.Equal("CAD:313", provider.Name);
            Assert.Equal(AttachmentPoint.MiddleCenter, First(provider, "Justify"));
            Assert.False(provider.isPropertyEquivalent(Property(provider, "Justify")));
            ClassDescriptor text = PropertyUtilities.loadClassDescriptor(typeof(DBText));
            // The descriptor for Justify must carry the same compare type that the DBText class
            // descriptor gives for that localizable member.
            Assert.Equal(text.LocalizableProperties[text.findLocalizableMember("Justify")].CompareType, ((PropertyDescriptor)Property(provider, "Justify")).CompareType);
            Assert.True(provider.isPropertyEquivalent(Property(provider, "Position")));
        }

        [Fact]
        public void Job22_DimensionValues()
        {
            // Only the first dimension sets a text rotation, so TextRotation is the property that
            // differs.
            RotatedDimension first = new RotatedDimension { Dimscale = 2, TextRotation = 0.5, TextPosition = new Point3d(1, 2, 0) };
            IPropertyProvider provider = Compare(first, new RotatedDimension { Dimscale = 2, TextPosition = new Point3d(1, 2, 0) });
            Assert.Equal(new[] { "Dimscale", "TextRotation", "TextPosition" }, Names(provider));
            Assert.Equal(2.0, First(provider, "Dimscale"));
            // TextPosition is given as a per-scale point, and its Y of 2 comes from (1, 2, 0).
            Assert.Equal(2.0, ((AnnoPoint)First(provider, "TextPosition")).Y);
            Assert.False(provider.isPropertyEquivalent(Property(provider, "TextRotation")));
        }

        [Fact]
        public void Job23_MTextAndFeatureControlFrameValues()
        {
            // The second MText has no Location set, so Location is the property that differs.
            MText first = new MText { Attachment = AttachmentPoint.BottomRight, Rotation = 0.5, TextHeight = 2.5, Width = 20, Location = new Point3d(1, 2, 0) };
            IPropertyProvider provider = Compare(first, new MText { Attachment = AttachmentPoint.BottomRight, Rotation = 0.5, TextHeight = 2.5, Width = 20 });
            Assert.Equal(new[] { "Attachment", "Rotation", "TextHeight", "Width", "Location" }, Names(provider));
            Assert.Equal(new object[] { AttachmentPoint.BottomRight, 0.5, 2.5, 20.0 },
                         new[] { First(provider, "Attachment"), First(provider, "Rotation"), First(provider, "TextHeight"), First(provider, "Width") });
            Assert.False(provider.isPropertyEquivalent(Property(provider, "Location")));

            // A feature control frame exposes only its Location, as a per-scale point.
            provider = Compare(new FeatureControlFrame { Location = new Point3d(1, 2, 0) }, new FeatureControlFrame { Location = new Point3d(1, 2, 0) });
            Assert.Equal(new[] { "Location" }, Names(provider));
            Assert.Equal(1.0, ((AnnoPoint)First(provider, "Location")).X);
            Assert.True(provider.arePropertiesEquivalent());
        }

        [Fact]
        public void Job24_MultileaderValues()
        {
            // The first multileader holds MText content and gets two leader lines. The second
            // holds block content and has no leader lines.
            MLeader text = new MLeader
            {
                ContentType = ContentType.MTextContent, TextLocation = new Point3d(1, 1, 0), TextHeight = 2.5,
                MText = new MText { Contents = "note", Width = 10, Rotation = 0.25, Attachment = AttachmentPoint.MiddleCenter },
            };
            // Three points plus two points make the five vertices expected below. The last is (0,
            // 1, 0), hence Y of 1.
            text.AddLeaderLine(Origin, new Point3d(1, 0, 0), new Point3d(1, 1, 0));
            text.AddLeaderLine(Origin, new Point3d(0, 1, 0));
            MLeader block = new MLeader { ContentType = ContentType.BlockContent, TextHeight = 2.5 };
            IPropertyProvider provider = Compare(text, block);
            // The block content is built and assigned after the provider is made. The line in it
            // is not an attribute, so only the two definitions appear as attributes.
            BlockTableRecord content = new BlockTableRecord();
            Drawing2.AddDBObject(content);
            content.AppendEntity(new Line(Origin, new Point3d(1, 0, 0)));
            ObjectId tag = content.AppendEntity(new AttributeDefinition { Tag = "TAG", TextString = "default" });
            content.AppendEntity(new AttributeDefinition { Tag = "NOTE", TextString = "n" });
            block.BlockContentId = content.ObjectId;
            // The TAG attribute gets the value set here and the NOTE attribute keeps its default,
            // giving set and then n.
            block.SetBlockAttribute(tag, new AttributeReference { TextString = "set" });

            Assert.Equal(new[] { "Vertices", "TextLocation", "TextContents", "TextWidth", "TextRotation", "TextJustify", "Attributes", "TextHeight" }, Names(provider));
            AnnoPerScaleRep.Point3dCollection vertices = (AnnoPerScaleRep.Point3dCollection)First(provider, "Vertices");
            Assert.Equal(5, vertices.Count);
            Assert.Equal(1.0, vertices[4].Y);
            Assert.Equal(1.0, ((AnnoPoint)First(provider, "TextLocation")).Y);
            // Text values come from the MText content. The text multileader has no attributes, and
            // the block multileader has no text values, so each of these reads null.
            Assert.Equal(new object[] { "note", 10.0, 0.25, AttachmentPoint.MiddleCenter, null },
                         new[] { First(provider, "TextContents"), First(provider, "TextWidth"), First(provider, "TextRotation"), First(provider, "TextJustify"), First(provider, "Attributes") });
            Assert.Equal(new object[] { null, null, null, null }, new[] { Second(provider, "TextContents"), Second(provider, "TextWidth"), Second(provider, "TextRotation"), Second(provider, "TextJustify") });
            Assert.True(provider.isPropertyEquivalent(Property(provider, "TextHeight")));

            MLeaderBlockAttributeCollection attributes = (MLeaderBlockAttributeCollection)Second(provider, "Attributes");
            Assert.Equal(new[] { "set", "n" }, attributes.ConvertAll(attribute => attribute.TextString));
            // Paired with itself, the attribute collection gets the collection provider with one
            // property per attribute, and it is equivalent.
            IPropertyProvider attributeProvider = Provider(attributes, Second(provider, "Attributes"));
            Assert.IsType<DisposableCollectionPropertyProvider>(attributeProvider);
            Assert.Equal(2, attributeProvider.Properties.Count);
            Assert.True(attributeProvider.arePropertiesEquivalent());
        }
    }
}

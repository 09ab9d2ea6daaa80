/*
 * Tests that pin down single rules, grouped by area: per-scale values that cannot be shown, block
 * reference scale factors, block contents, table cells and styles, and the values of leaders,
 * faces and curves on empty or odd input. Each test builds a pair with the base helpers, gets a
 * provider, and checks one value or one equivalence. Several tests change an object or drawing
 * after the provider exists and still expect the change to show when the value is read.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders;
using Xunit;
using AnnoPerScaleRep = Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep;

namespace CustomPropertyManagement.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on, part by part.</summary>
    public class RuleTests : PluginTest
    {
        // Per-scale values

        [Fact]
        public void UnsupportedVerticesKeepTheirCount()
        {
            Autodesk.AutoCAD.DatabaseServices.Leader leader = Leader(false);
            MLeader mleader = new MLeader { Annotative = AnnotativeStates.True };
            mleader.AddLeaderLine(Origin, new Point3d(1, 0, 0), new Point3d(1, 1, 0));
            // Marked annotative without any scale context, so every vertex coordinate is expected
            // as the unsupported text, while the count stays at the two vertices that Leader
            // appended.
            leader.Annotative = AnnotativeStates.True;

            AnnoPerScaleRep.Point3dCollection vertices = (AnnoPerScaleRep.Point3dCollection)First(Compare(leader, Leader(false)), "Vertices");
            Assert.Equal(new object[] { Unsupported, Unsupported }, vertices.ConvertAll(vertex => vertex.X));
            vertices = (AnnoPerScaleRep.Point3dCollection)First(Compare(mleader, new MLeader()), "Vertices");
            // The multileader line got three points, so three entries are expected, each with an
            // unsupported Z.
            Assert.Equal(new object[] { Unsupported, Unsupported, Unsupported }, vertices.ConvertAll(vertex => vertex.Z));
        }

        [Fact]
        public void ACurrentScaleThatTheDrawingLacksSupportsNoAnnotativeObject()
        {
            DBText text = new DBText { Height = 2.5, Annotative = AnnotativeStates.True };
            text.AddContext(Drawing1.Cannoscale);
            IPropertyProvider provider = Compare(text, new DBText { Height = 2.5 });
            // The provider already exists and the new current scale was never given to the text,
            // so the height is expected to be unsupported when read afterwards.
            Drawing1.Cannoscale = new AnnotationScale("1:2");
            Assert.Equal(Unsupported, First(provider, "Height"));
        }

        // Block reference scale

        [Fact]
        public void AnnotativeReferencesShowTheirScaleFactorsPerScale()
        {
            BlockReference first = Reference(Drawing1, UnitsValue.Meters), second = Reference(Drawing2, UnitsValue.Meters);
            Drawing1.Insunits = Drawing2.Insunits = UnitsValue.Millimeters;
            first.ScaleFactors = second.ScaleFactors = new Scale3d(1000, 2000, 1000);
            first.Annotative = second.Annotative = AnnotativeStates.True;
            first.AddContext(Drawing1.Cannoscale);
            IPropertyProvider provider = Compare(first, second);

            AnnoPerScaleRep.Scale3d scale = (AnnoPerScaleRep.Scale3d)First(provider, "Scale");
            Assert.Equal(new object[] { 1000.0, 2000.0, 1000.0 }, new[] { scale.X, scale.Y, scale.Z });
            // The second reference is annotative but has no context for the current scale, so its
            // Y is expected as the unsupported text.
            Assert.Equal(Unsupported, ((AnnoPerScaleRep.Scale3d)Second(provider, "Scale")).Y);
        }

        [Fact]
        public void UndefinedUnitsKeepTheRawScaleFactors()
        {
            BlockReference first = Reference(Drawing1, UnitsValue.Undefined);
            Drawing1.Insunits = UnitsValue.Millimeters;
            first.ScaleFactors = new Scale3d(1000, 2000, 1000);
            // With undefined block units, the factors 1000, 2000 and 1000 are expected back
            // exactly as stored.
            AnnoPerScaleRep.Scale3d scale = (AnnoPerScaleRep.Scale3d)First(Compare(first, Reference(Drawing2, UnitsValue.Meters)), "Scale");
            Assert.Equal(new object[] { 1000.0, 2000.0, 1000.0 }, new[] { scale.X, scale.Y, scale.Z });
        }

        // Block content

        [Fact]
        public void AnExtraEntityInTheFirstBlockMakesThemDiffer()
        {
            // Texts of height 2.5 and 3.5 set against a single 2.5 text, so the extra entity alone
            // must make the pair differ.
            Assert.False(Provider(Block(Drawing1, 2.5, 3.5).ObjectId, Block(Drawing2, 2.5).ObjectId).arePropertiesEquivalent());
        }

        [Fact]
        public void EntityPairsWithoutAProviderCountAsEqual()
        {
            BlockTableRecord first = Block(Drawing1), second = Block(Drawing2);
            first.AppendEntity(new DBText());
            second.AppendEntity(new MText());
            // A DBText is set against an MText, and the test expects the two blocks to count as
            // equivalent all the same.
            Assert.True(Provider(first.ObjectId, second.ObjectId).arePropertiesEquivalent());
        }

        // Tables

        [Theory]
        [InlineData("rotation")]
        [InlineData("contents")]
        [InlineData("height")]
        [InlineData("margin")]
        public void CellFormattingThatDiffersMakesTheContentDiffer(string change)
        {
            Table first = Table("a"), second = Table("a");
            // Both cells get one added content, and the second has rotation 1.0 only in the
            // rotation case, so each case alters one aspect of the second cell.
            first.Cells[0, 0].Contents.Add(new CellContent());
            second.Cells[0, 0].Contents.Add(new CellContent { Rotation = change == "rotation" ? 1.0 : 0.0 });
            if (change == "contents")
                second.Cells[0, 0].Contents.Add(new CellContent());
            if (change == "height")
                second.Cells[0, 0].TextHeight = 3;
            if (change == "margin")
                second.Cells[0, 0].Borders.Left.Margin = 0.5;
            IPropertyProvider provider = Compare(first, second);
            Assert.False(provider.isPropertyEquivalent(Property(provider, "TableContent")));
        }

        [Fact]
        public void TextStylesMatchBySettings()
        {
            Table first = Table("a"), second = Table("a");
            IPropertyProvider provider = Compare(first, second);
            // Two separate style records, one in each drawing, with equal size and font, so only
            // their settings can match.
            TextStyleTableRecord style1 = new TextStyleTableRecord { TextSize = 2, Font = new FontDescriptor("Sans", false, false, 0, 0) };
            TextStyleTableRecord style2 = new TextStyleTableRecord { TextSize = 2, Font = new FontDescriptor("Sans", false, false, 0, 0) };
            first.Cells[0, 0].TextStyleId = Drawing1.AddDBObject(style1);
            second.Cells[0, 0].TextStyleId = Drawing2.AddDBObject(style2);
            IPropertyDescriptor content = Property(provider, "TableContent");
            // The styles are set after the provider was made, and equal settings are expected to
            // count as equivalent even though the two ids differ.
            Assert.True(provider.isPropertyEquivalent(content));

            style2.Font = new FontDescriptor("Serif", false, false, 0, 0);
            Assert.False(provider.isPropertyEquivalent(content));
            // A null style id, and after it an id pointing to a dictionary instead of a text
            // style, are each expected to make the content differ.
            second.Cells[0, 0].TextStyleId = ObjectId.Null;
            Assert.False(provider.isPropertyEquivalent(content));
            second.Cells[0, 0].TextStyleId = Drawing2.AddDBObject(new DBDictionary());
            Assert.False(provider.isPropertyEquivalent(content));
        }

        [Fact]
        public void DataLinksMatchCellByCell()
        {
            Table first = Table("a", "b"), second = Table("a", "b");
            IPropertyProvider provider = Compare(first, second);
            IPropertyDescriptor dataLink = Property(provider, "CellDataLink");
            ObjectId link = Drawing1.AddDBObject(new DBDictionary());
            first.Cells[0, 1].DataLink = link;
            // Only the second column of the first table is linked, so the property is expected to
            // differ.
            Assert.False(provider.isPropertyEquivalent(dataLink));
            second.Cells[0, 1].DataLink = link;
            Assert.True(provider.isPropertyEquivalent(dataLink));
            second.Cells[0, 1].DataLink = Drawing2.AddDBObject(new DBDictionary());
            Assert.False(provider.isPropertyEquivalent(dataLink));

            Table wide = Table("a", "b"), narrow = Table("a");
            wide.Cells[0, 0].DataLink = narrow.Cells[0, 0].DataLink = link;
            // Both tables have the same link in cell (0, 0), but two columns stand against one, so
            // the size alone is expected to make them differ; the tables are passed as objects,
            // not ids.
            IPropertyProvider sizes = Provider(wide, narrow);
            Assert.False(sizes.isPropertyEquivalent(Property(sizes, "CellDataLink")));
        }

        // Multileader, leader, face and curves

        [Fact]
        public void ABlockWithoutAttributesGivesNoAttributes()
        {
            MLeader mleader = new MLeader { ContentType = ContentType.BlockContent };
            IPropertyProvider provider = Compare(mleader, new MLeader());
            BlockTableRecord content = Block(Drawing1, 2.5);
            // The block holds one DBText and no attribute definition, so no attributes value is
            // expected.
            mleader.BlockContentId = content.ObjectId;
            Assert.Null(First(provider, "Attributes"));
        }

        [Fact]
        public void ADictionaryWithoutTheAssociationEntryIsNotAssociative()
        {
            Autodesk.AutoCAD.DatabaseServices.Leader leader = Leader(false);
            IPropertyProvider provider = Compare(leader, Leader(false));
            leader.CreateExtensionDictionary();
            // The extension dictionary holds an entry under another key only, so the leader is
            // expected not to be associative.
            AddEntry(leader.ExtensionDictionary, "ACAD_OTHER");
            Assert.Equal(false, First(provider, "Associative"));
        }

        [Fact]
        public void AFaceThatIsNotFlatHasNoArea()
        {
            // The third corner lies at height 1 while the other three lie at 0, so the face is not
            // flat; its area is expected to be null, but all four vertices are still returned.
            Face face = new Face(Origin, new Point3d(2, 0, 0), new Point3d(2, 2, 1), new Point3d(0, 2, 0));
            IPropertyProvider provider = Provider(face, face);
            Assert.Null(First(provider, "Area"));
            Assert.Equal(4, ((Point3dCollection)First(provider, "Vertices")).Count);
        }

        [Fact]
        public void CurvesWithoutVerticesGiveNoVertexValue()
        {
            // A spline built from empty collections and a new Polyline both hold no vertices, so
            // each vertex value is expected to be null.
            Spline spline = new Spline(3, new Point3dCollection(), new double[0], new Point3dCollection());
            Assert.Null(First(Provider(spline, spline), "Control points"));
            Assert.Null(First(Provider(new Polyline(), new Polyline()), "Vertices"));
        }
    }
}

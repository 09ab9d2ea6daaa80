/*
 * Shared base for the plug-in tests: xUnit builds a new instance for each test, so the
 * constructor's Initialize runs before the test body and Dispose's Terminate runs after it, with
 * two fresh drawings each time. Helpers build blocks, leaders, multilines and tables, put a pair
 * into the two drawings or pass the pair directly, and ask the process-wide manager for a
 * provider. Properties are then found by name and read as the first or second value.
 */
using System;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.Leader;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;
using Xunit;

// The manager is one instance for the process, so tests that load and unload the plug-in run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CustomPropertyManagement.Tests
{
    /// <summary>Loads the plug-in as the host does for each test, and unloads it after.</summary>
    public abstract class PluginTest : IDisposable
    {
        /// <summary>
        /// Created for each test instance, so every test initializes and terminates a plug-in of
        /// its own.
        /// </summary>
        protected readonly AcCustomPropertyProvider Plugin = new AcCustomPropertyProvider();
        protected static readonly Point3d Origin = new Point3d(0, 0, 0);
        /// <summary>
        /// Two separate drawings keep the two objects of a pair out of the same database.
        /// </summary>
        protected readonly Database Drawing1 = new Database(), Drawing2 = new Database();

        protected PluginTest()
        {
            Plugin.Initialize();
        }

        public void Dispose()
        {
            Plugin.Terminate();
        }

        protected static IPropertyProvider Provider(object obj1, object obj2)
        {
            // Tests pass either objects or ObjectIds here, and the two strings label the first and
            // second side.
            return PropertyProviderManager.getInstance().createProvider(obj1, obj2, "first", "second", null);
        }

        /// <summary>Puts each object into its own drawing and asks the manager for the pair by id.</summary>
        protected IPropertyProvider Compare(DBObject obj1, DBObject obj2)
        {
            // AddDBObject returns the new ObjectId, so the manager receives ids here instead of
            // the objects themselves.
            return Provider(Drawing1.AddDBObject(obj1), Drawing2.AddDBObject(obj2));
        }

        protected static IPropertyDescriptor Property(IPropertyProvider provider, string name)
        {
            // Single throws when no property, or more than one, has that name, so a misspelt name
            // fails the test.
            return provider.Properties.Single(property => property.Name == name);
        }

        protected static object First(IPropertyProvider provider, string name)
        {
            return provider.getFirstValue(Property(provider, name));
        }

        protected static object Second(IPropertyProvider provider, string name)
        {
            return provider.getSecondValue(Property(provider, name));
        }

        /// <summary>Adds an entry under the key to the dictionary of that id.</summary>
        protected static void AddEntry(ObjectId dictionaryId, string key)
        {
            // The transaction manager comes from the id, so the dictionary is opened through the
            // drawing that holds it.
            TransactionManager tm = PropertyUtilities.getTransactionManager(dictionaryId);
            using (Transaction trans = tm.StartTransaction())
                ((DBDictionary)tm.GetObject(dictionaryId, OpenMode.ForRead, false, false)).SetAt(key, new DBDictionary());
        }

        protected static string[] Names(IPropertyProvider provider)
        {
            return provider.Properties.Select(property => property.Name).ToArray();
        }

        /// <summary>
        /// The exact text the tests expect where a value has no representation for the scale in
        /// question.
        /// </summary>
        protected const string Unsupported = "Entity does not have a representation that is scalable.";

        protected static BlockReference Reference(Database drawing, UnitsValue units)
        {
            BlockTableRecord block = new BlockTableRecord { Units = units };
            // The reference sits at (1, 2, 3) and points to the block by id, and only the block is
            // added to the drawing.
            return new BlockReference(new Point3d(1, 2, 3), drawing.AddDBObject(block));
        }

        protected static BlockTableRecord Block(Database drawing, params double[] textHeights)
        {
            // Blocks in both drawings get the same name, so a pair differs only in the texts
            // appended to it.
            BlockTableRecord block = new BlockTableRecord { Name = "B" };
            drawing.AddDBObject(block);
            foreach (double height in textHeights)
                block.AppendEntity(new DBText { Height = height });
            return block;
        }

        protected static Autodesk.AutoCAD.DatabaseServices.Leader Leader(bool splined)
        {
            var leader = new Autodesk.AutoCAD.DatabaseServices.Leader { IsSplined = splined, HasArrowHead = true };
            leader.ArrowheadType = splined ? (int)ArrowheadType.ArrowDot : (int)ArrowheadType.ArrowOpen;
            leader.AppendVertex(Origin);
            leader.AppendVertex(new Point3d(4, 3, 0));
            return leader;
        }

        protected static Mline Mline(params Point3d[] vertices)
        {
            Mline mline = new Mline();
            foreach (Point3d vertex in vertices)
                mline.AppendSegment(vertex);
            return mline;
        }

        protected static Table Table(params string[] texts)
        {
            Table table = new Table();
            table.SetSize(1, texts.Length);
            for (int column = 0; column < texts.Length; column++)
                table.Cells[0, column].TextString = texts[column];
            return table;
        }
    }
}

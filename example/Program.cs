/*
 * Builds two drawings that hold the same five objects in the same order and differ only through
 * Draw's arguments. It asks PropertyProviderManager for a provider for each pair of objects that
 * sit at equal positions. For every property the provider lists, it prints both values and whether
 * they match, then whether the whole pair matches. Initialize is called before any provider is
 * requested, and Terminate after the last one is printed.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCADApps.PropertyManagement;

/// <summary>
/// Plays the host's part: loads the plug-in, builds two small drawings in the stand-in, and prints
/// how the manager's providers compare each pair of objects.
/// </summary>
public static class Program
{
    public static void Main()
    {
        AcCustomPropertyProvider plugin = new AcCustomPropertyProvider();
        plugin.Initialize();

        Database drawing1 = new Database(), drawing2 = new Database();
        ObjectId[] objects1 = Draw(drawing1, 2.5, "Door", 1.0);
        ObjectId[] objects2 = Draw(drawing2, 3.5, "Window", 2.0);
        // Both arrays come from Draw, so index i pairs a polyline with a polyline, a table with a
        // table, and so on.
        for (int i = 0; i < objects1.Length; i++)
            Print(PropertyProviderManager.getInstance().createProvider(objects1[i], objects2[i], "drawing 1", "drawing 2", null));

        plugin.Terminate();
    }

    /// <summary>A polyline, a text, a table, a block and a reference to it; the arguments set what differs.</summary>
    private static ObjectId[] Draw(Database drawing, double textHeight, string cellText, double scale)
    {
        Polyline polyline = new Polyline();
        polyline.AddVertexAt(0, new Point2d(0, 0), 0, 0, 0);
        // The bulge is scale minus one. Drawing 1 (scale 1) gets 0, a straight segment, while
        // drawing 2 (scale 2) gets 1, which the Polyline stub reports as an arc segment.
        polyline.AddVertexAt(1, new Point2d(10, 0), scale - 1, 0, 0);
        polyline.AddVertexAt(2, new Point2d(10, 5), 0, 0, 0);

        Table table = new Table();
        table.SetSize(1, 2);
        table.Cells[0, 0].TextString = "Opening";
        table.Cells[0, 1].TextString = cellText;

        BlockTableRecord block = new BlockTableRecord { Name = "Frame", Units = UnitsValue.Meters };
        // The record must be in the database before AppendEntity, which adds each text through the
        // record's Database; without this the record has no Database and the append fails.
        drawing.AddDBObject(block);
        block.AppendEntity(new DBText { Height = 0.1, Position = new Point3d(0, 0, 0) });
        block.AppendEntity(new DBText { Height = 0.1 * scale, Position = new Point3d(0, 1, 0) });
        drawing.Insunits = UnitsValue.Millimeters;
        // The block is in metres and the drawing in millimetres. The X scale of 1000 * scale is
        // 1000 in drawing 1 and 2000 in drawing 2, while Y and Z stay 1000.
        BlockReference reference = new BlockReference(new Point3d(20, 0, 0), block.ObjectId) { ScaleFactors = new Scale3d(1000 * scale, 1000, 1000) };

        return new[]
        {
            drawing.AddDBObject(polyline),
            drawing.AddDBObject(new DBText { Height = textHeight, Position = new Point3d(0, 8, 0) }),
            drawing.AddDBObject(table),
            block.ObjectId,
            drawing.AddDBObject(reference),
        };
    }

    private static void Print(IPropertyProvider provider)
    {
        Console.WriteLine(provider.Name);
        foreach (IPropertyDescriptor property in provider.Properties)
        {
            Console.WriteLine("  {0}", property.DisplayName);
            Console.WriteLine("    drawing 1: {0}", Show(provider.getFirstValue(property)));
            Console.WriteLine("    drawing 2: {0}", Show(provider.getSecondValue(property)));
            Console.WriteLine("    {0}", provider.isPropertyEquivalent(property) ? "match" : "differ");
        }
        Console.WriteLine("  the pair {0}", provider.arePropertiesEquivalent() ? "matches" : "differs");
        Console.WriteLine();
    }

    /// <summary>A value, a collection item by item, or an object by the properties its class declares.</summary>
    private static string Show(object value)
    {
        if (value == null)
            return "(none)";
        Type type = value.GetType();
        // A type that overrides ToString is printed by it, because GetMethod then finds the
        // override declared on the type itself.
        if (value is string || type.IsPrimitive || type.IsEnum || type.GetMethod("ToString", Type.EmptyTypes).DeclaringType == type)
            return value.ToString();
        // Strings are IEnumerable too, but the test above already catches them, so they print
        // whole rather than one char at a time.
        if (value is IEnumerable)
            return "[" + string.Join("; ", ((IEnumerable)value).Cast<object>().Select(Show)) + "]";
        if (type.GetMethod("Equals", new[] { typeof(object) }).DeclaringType == type)
            return type.Name;
        return "{" + string.Join(", ", type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                                           .Where(property => property.CanRead)
                                           .Select(property => property.Name + " " + Show(property.GetValue(value)))) + "}";
    }
}

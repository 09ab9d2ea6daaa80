// Stand-in for the CAD host: block references, tables, texts, dimensions and multileaders, as
// plain drawing data, with the few results the host would compute.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            Position = position;
            BlockTableRecord = blockTableRecord;
        }

        public ObjectId BlockTableRecord { get; }
        public Point3d Position { get; set; }
        public double Rotation { get; set; }
        public Scale3d ScaleFactors { get; set; } = new Scale3d(1, 1, 1);
    }

    /// <summary>
    /// This enum has no None or EnableBreaking value; in AutoCAD, EnableBreaking is the flag 1 that
    /// turns table breaking on.
    /// </summary>
    [System.Flags]
    public enum TableBreakOptions
    {
        RepeatTopLabels = 2,
        RepeatBottomLabels = 4,
        AllowManualPositions = 8,
        AllowManualHeights = 16,
    }

    /// <summary>The number of a table's rows or columns.</summary>
    public class TableAxis
    {
        internal TableAxis(int count) { Count = count; }

        public int Count { get; }
    }

    public class CellContent
    {
        public double Rotation { get; set; }
    }

    public class CellBorder
    {
        public double Margin { get; set; }
    }

    public class CellBorders
    {
        public CellBorder Top { get; } = new CellBorder();
        public CellBorder Bottom { get; } = new CellBorder();
        public CellBorder Left { get; } = new CellBorder();
        public CellBorder Right { get; } = new CellBorder();
    }

    public class Cell
    {
        public string TextString { get; set; } = "";
        public List<CellContent> Contents { get; } = new List<CellContent>();
        public double TextHeight { get; set; }
        public CellBorders Borders { get; } = new CellBorders();
        public ObjectId? TextStyleId { get; set; }
        public ObjectId DataLink { get; set; }
    }

    public class Table : BlockReference
    {
        private readonly List<double> m_breakHeights = new List<double> { 0.0 };
        private double m_breakSpacing;

        public Table() : base(new Point3d(), ObjectId.Null) { }

        public Cell[,] Cells { get; private set; } = new Cell[0, 0];
        /// <summary>
        /// Only the count is modelled, and each call builds a new TableAxis. AutoCAD's Rows and
        /// Columns collections also give each row or column, with its height or width.
        /// </summary>
        public TableAxis Rows { get { return new TableAxis(Cells.GetLength(0)); } }
        public TableAxis Columns { get { return new TableAxis(Cells.GetLength(1)); } }
        public Vector3d Direction { get; set; } = new Vector3d(1, 0, 0);
        public TableBreakOptions BreakOptions { get; set; }

        /// <summary>Makes a table of empty cells.</summary>
        public void SetSize(int rows, int columns)
        {
            Cells = new Cell[rows, columns];
            for (int row = 0; row < rows; row++)
                for (int column = 0; column < columns; column++)
                    Cells[row, column] = new Cell();
        }

        public double GetBreakHeight(int index) { return m_breakHeights[index]; }

        public void SetBreakHeight(int index, double height)
        {
            while (m_breakHeights.Count <= index)
                m_breakHeights.Add(0.0);
            m_breakHeights[index] = height;
        }

        public double GetBreakSpacing() { return m_breakSpacing; }

        public void SetBreakSpacing(double spacing) { m_breakSpacing = spacing; }

        /// <summary>The data links of the cells, each once.</summary>
        public ObjectIdCollection GetDataLink()
        {
            ObjectIdCollection links = new ObjectIdCollection();
            foreach (Cell cell in Cells)
                if (!cell.DataLink.IsNull && !links.Contains(cell.DataLink))
                    links.Add(cell.DataLink);
            return links;
        }
    }

    public enum AttachmentPoint
    {
        BaseLeft = 0,
        TopLeft = 1,
        MiddleCenter = 5,
        BottomRight = 9,
    }

    public class DBText : Entity
    {
        public double Height { get; set; }
        public AttachmentPoint Justify { get; set; }
        public double Rotation { get; set; }
        public Point3d Position { get; set; }
    }

    public abstract class Dimension : Entity
    {
        public double Dimscale { get; set; } = 1.0;
        public double TextRotation { get; set; }
        public Point3d TextPosition { get; set; }
    }

    public class RotatedDimension : Dimension
    {
    }

    public class MText : Entity
    {
        public AttachmentPoint Attachment { get; set; } = AttachmentPoint.TopLeft;
        public double Rotation { get; set; }
        public double TextHeight { get; set; }
        public double Width { get; set; }
        public Point3d Location { get; set; }
        public string Contents { get; set; } = "";
    }

    public class FeatureControlFrame : Entity
    {
        public Point3d Location { get; set; }
    }

    public class AttributeDefinition : Entity
    {
        public string Tag { get; set; }
        public string TextString { get; set; } = "";
    }

    public class AttributeReference : Entity
    {
        public string Tag { get; set; }
        public string TextString { get; set; } = "";
    }

    public enum ContentType
    {
        NoneContent,
        BlockContent,
        MTextContent,
    }

    public class MLeader : Entity
    {
        private readonly List<Point3d[]> m_leaderLines = new List<Point3d[]>();
        private readonly Dictionary<ObjectId, string> m_attributeTexts = new Dictionary<ObjectId, string>();

        public MLeader()
        {
            AcadObject = new AcadMLeaderObject(this);
        }

        public ContentType ContentType { get; set; }
        public MText MText { get; set; }
        public ObjectId BlockContentId { get; set; }
        public Point3d TextLocation { get; set; }
        public double TextHeight { get; set; }

        public int AddLeaderLine(params Point3d[] vertices)
        {
            m_leaderLines.Add(vertices);
            return m_leaderLines.Count - 1;
        }

        public int LeaderLineCount { get { return m_leaderLines.Count; } }

        public int VerticesCount(int leaderLineIndex) { return m_leaderLines[leaderLineIndex].Length; }

        public Point3d GetVertex(int leaderLineIndex, int vertexIndex) { return m_leaderLines[leaderLineIndex][vertexIndex]; }

        public void SetBlockAttribute(ObjectId attributeDefinitionId, AttributeReference attribute)
        {
            m_attributeTexts[attributeDefinitionId] = attribute.TextString;
        }

        /// <summary>
        /// The multileader's attribute for an attribute definition of its content block: the text
        /// set for it, else the definition's own. Any other entity has no attribute here.
        /// </summary>
        public AttributeReference GetBlockAttribute(ObjectId attributeDefinitionId)
        {
            BlockTableRecord block = BlockContentId.Owner?.getObject(BlockContentId) as BlockTableRecord;
            AttributeDefinition definition = attributeDefinitionId.Owner?.getObject(attributeDefinitionId) as AttributeDefinition;
            if (block == null || definition == null || !block.contains(attributeDefinitionId))
                throw new Exception(ErrorStatus.KeyNotFound);
            string text;
            if (!m_attributeTexts.TryGetValue(attributeDefinitionId, out text))
                text = definition.TextString;
            return new AttributeReference { Tag = definition.Tag, TextString = text };
        }
    }
}

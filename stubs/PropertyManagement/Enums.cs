// Stand-in for the CAD host's property framework: its enums, with every member the plug-in names,
// spelt as the plug-in spells them.
namespace Autodesk.AutoCADApps
{
    /// <summary>How a factory's properties join the others; Groupable factories also take derived types.</summary>
    public enum PropertyCollectionBehaviorType
    {
        LAYOUT_PROPERTIES,
        IgnoreSubPropertyContainers,
        INTERACTIVE_SINGLE_PROPERTIES,
        Groupable,
        Exclusive,
        Inclusive,
        Hybrid,
        Primary,
        Dependent,
    }

    public enum BuiltinType
    {
        Unknown,
        NONE,
        ANGLE,
        Angle,
        Area,
        Distance,
        Double,
        Long,
        Picklist,
        Variant,
    }

    public enum CompareType
    {
        GENERIC,
        Custom,
        Double,
        DOUBLE,
        String,
    }

    public enum UserInterfaceEditorType
    {
        TextBox,
        RelativeStretchThreePointEditor,
        COLOR,
        BOOLEAN,
        POINT,
        DISTANCE,
        Distance,
        NumericReadonly,
        ARROWHEAD_TYPE,
        Picklist,
        Angle,
        AnglePicker,
        IntOrDouble,
        CheckBox,
    }
}

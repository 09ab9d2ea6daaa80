/*
 * Integer enums for leader styles and arrowhead kinds. In LeaderType the value 1 marks a spline
 * and the value 2 marks an arrow, so 3 combines both. ArrowheadType relies on implicit numbering,
 * which runs from ArrowDefault as 0 to ArrowUserDefined as 20.
 */
using PM = Autodesk.AutoCADApps.PropertyManagement;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.Leader
{
    public enum LeaderType : int
    {
        LineNoArrow = 0,
        SplineNoArrow = 1,
        LineWithArrow = 2,
        SplineWithArrow = 3,
    };

    public enum ArrowheadType : int
    {
        ArrowDefault,
        ArrowClosedBlank,
        ArrowClosed,
        ArrowDot,
        ArrowArchTick,
        ArrowOblique,
        ArrowOpen,
        ArrowOrigin,
        ArrowOrigin2,
        ArrowOpen90,
        ArrowOpen30,
        ArrowDotSmall,
        ArrowDotBlank,
        ArrowSmall,
        ArrowBoxBlank,
        ArrowBoxFilled,
        ArrowDatumBlank,
        ArrowDatumFilled,
        ArrowIntegral,
        ArrowNone,
        ArrowUserDefined,
    };
}

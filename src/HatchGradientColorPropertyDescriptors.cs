/*
 * Three hatch descriptors that read gradient settings directly from a Hatch. The two color
 * descriptors take the first and second entries of GetGradientColors, return null when the array
 * is too short, and use the color editor. The centered descriptor reports a boolean derived from
 * GradientShift and uses the boolean editor. Each display name comes from a string resource and
 * doubles as the description.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCADApps.PropertyManagement;
using System;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public class HatchGradientColor1PropertyDescriptor : HatchDescriptor
    {
        public HatchGradientColor1PropertyDescriptor(): 
            base()
        {
            Name = "GradientColor1";
            DisplayName = StringResourceManager.GetString( "Hatch.GradientColor1" );

            Description = DisplayName;
            UnitType = BuiltinType.NONE;
            EditorType = System.Enum.GetName( typeof( UserInterfaceEditorType ), UserInterfaceEditorType.COLOR );
        }

        protected override object getValue( Hatch hatch )
        {
            if( null == hatch )
                return null;

            GradientColor[] gradients = hatch.GetGradientColors();

            // A hatch with no gradient colors yields null instead of indexing out of range.
            if( gradients.Length > 0 )
                return gradients[ 0 ].Color;

            return null;
        }
    }

    public class HatchGradientColor2PropertyDescriptor : HatchDescriptor
    {
        public HatchGradientColor2PropertyDescriptor():
            base()
        {
            Name = "GradientColor2";
            DisplayName = StringResourceManager.GetString( "Hatch.GradientColor2" );
            Description = DisplayName;
            UnitType = BuiltinType.NONE;
            EditorType = System.Enum.GetName( typeof(  UserInterfaceEditorType ), UserInterfaceEditorType.COLOR );
        }

        protected override object getValue(Hatch hatch)
        {
            if( null == hatch )
                return null;

            GradientColor[] gradients = hatch.GetGradientColors();
            // Needs at least two entries, so with a single gradient color this yields null while
            // GradientColor1 still shows a value.
            if( gradients.Length > 1 )
                return gradients[ 1 ].Color;

            return null;
        }
    }

    public class HatchGradientIsCenteredPropertyDescriptor : HatchDescriptor
    {
        public HatchGradientIsCenteredPropertyDescriptor()
            : base()
        {
            Name = "GradientCentered";
            DisplayName = StringResourceManager.GetString("Hatch.GradientCentered");
            Description = DisplayName;
            UnitType = BuiltinType.NONE;
            EditorType = System.Enum.GetName(typeof(UserInterfaceEditorType), UserInterfaceEditorType.BOOLEAN);
        }

        protected override object getValue(Hatch hatch)
        {
            if (null == hatch )
                return null;

            // Centered means a shift of exactly zero; a shift of 0.5, for example, reports false.
            return ( 0 == hatch.GradientShift );
        }
    }
}

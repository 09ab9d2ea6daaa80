using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using ErrorStatus = Autodesk.AutoCAD.Runtime.ErrorStatus;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;
namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    /// <summary>
    /// Property Provider for Block Entity. 
    /// AnnoPerScaleRep wrappers given a basic set of props, since blockreferences aren't accessible outside of knowing the scale to access position/rotation properties.
    /// </summary>
    public class BlockReferencePropertyProvider :
        _GSimplePropertyProvider<BlockReferenceProperties, BlockReference>
    {
        public BlockReferencePropertyProvider(object obj1, object obj2,
                                              IPropertyProvider parentProvider)
            : base(obj1, obj2, parentProvider, false, true) { }
        public BlockReferencePropertyProvider() : base() { }

        /// <summary>
        /// Uses the same resource ID as BlockReferenceProperties, so the provider and its
        /// properties share one localized name.
        /// </summary>
        protected override string getLocalString()
        {
           LocalizableString localizedName = new LocalizableString(
                LocalizableString.CommonResourceDll.AcadPropertyManager,
                (uint)BlockReferenceProperties.Constants.IDS_OPM_BLOCKREF_NAME);
            return localizedName.LocalText;
        }
    }
    /// <summary>
    /// A factory class for creating BlockReferencePropertyProvider objects.
    /// </summary>
    public class BlockReferenceProviderFactory :
        _GPropertyProviderFactory<BlockReferencePropertyProvider, BlockReference>
    {
        public BlockReferenceProviderFactory()
            : base(PropertyCollectionBehaviorType.IgnoreSubPropertyContainers)
        {
        }

        /// <summary>
        /// Calls the two-argument base check with true instead of using the default one-argument
        /// check.
        /// </summary>
        protected override bool isValid(object obj)
        {
            return base.isValid(obj, true);
        }
    }
}

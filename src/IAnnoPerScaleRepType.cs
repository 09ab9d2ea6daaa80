/*
 * A write-only RawValue lets a wrapper take its raw value after construction.
 */
namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
    public interface IAnnoPerScaleRepType
    {
        object RawValue { set; }
    }

}

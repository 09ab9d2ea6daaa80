// Stand-in for the CAD host: the runtime part of its API that the plug-in uses (no real host here).
using System.Globalization;

namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>An application the host loads: Initialize on load, Terminate on unload.</summary>
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    public enum ErrorStatus
    {
        KeyNotFound,
        InvalidIndex,
        NoActiveTransactions,
        NonPlanarEntity,
    }

    /// <summary>The host's exception, carrying the status of the failed call.</summary>
    public class Exception : System.Exception
    {
        public Exception(ErrorStatus errorStatus) : base(errorStatus.ToString())
        {
            ErrorStatus = errorStatus;
        }

        public ErrorStatus ErrorStatus { get; }
    }
}

namespace Autodesk.AutoCAD.Runtime.SystemObjects
{
    public static class DynamicLinker
    {
        /// <summary>The language of the host's user interface, as the current UI culture's LCID.</summary>
        public static int ProductLcid
        {
            get { return CultureInfo.CurrentUICulture.LCID; }
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    /// <summary>The host application; the plug-in only names it.</summary>
    public static class Application
    {
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>The host's command-line editor; the plug-in only imports its namespace.</summary>
    public sealed class Editor
    {
    }
}

using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders
{
	/// <summary>
	/// The property provider class for the Surface opm property.
	/// </summary>
	/// 
	public class SurfacePropertyProvider : _GSimplePropertyProvider<SurfaceProperties, Surface>
	{
		#region Constructors...

		/// <summary>
		/// The default constructor.
		/// </summary>
		///
		public SurfacePropertyProvider()
			: base(true)
		{ 
		}

		/// <summary>
		/// The constructor.
		/// </summary>
		/// <param name="obj1">First input.</param>
		/// <param name="obj2">Second input.</param>
		/// <param name="parentProvider">An IPropertyProvider parent provider.</param>
		/// 
		public SurfacePropertyProvider(object obj1, object obj2, IPropertyProvider parentProvider)
			: base(obj1, obj2, parentProvider, true, true)
		{ 
		}

		#endregion

		#region Protected And Private Methods...

		/// <summary>
		/// Gets the localized string.
		/// </summary>
		/// 
		/// <returns>The string.</returns>
		/// 
		protected override string getLocalString()
		{
			// Same resource key as SurfaceProperties; change both together.
			return StringResourceManager.GetString("Surface.Name");
		}

		#endregion
	}
}

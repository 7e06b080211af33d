// A stand-in for the host's SDK, which ships with the profile editor and cannot be had here.
// It holds only the members that the plug-in calls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

using Saitek.Interfaces;

[assembly: CLSCompliant(true)]
namespace Saitek
{
	/// <summary>
	/// The base of a device plug-in: what the host asks of a device for a skin id.
	/// </summary>
	public abstract class ControllerBase
	{
		/// <summary>
		/// The device name for a skin id.
		/// </summary>
		public abstract string GetName(string skinID);

		/// <summary>
		/// The large image for a skin id; the host has none of its own.
		/// </summary>
		public virtual Bitmap GetImage1(string skinID)
		{
			return null;
		}

		/// <summary>
		/// The small image for a skin id.
		/// </summary>
		public abstract Bitmap GetImage2(string skinID);

		/// <summary>
		/// The brand for a skin id.
		/// </summary>
		public abstract Branding.Brand GetBranding(string skinID);
	}
}

namespace Saitek.Branding
{
	/// <summary>
	/// The brands a device may carry.
	/// </summary>
	public enum Brand
	{
		Saitek,
		Mad_Catz
	}
}

namespace Saitek.Interfaces
{
	/// <summary>
	/// A device whose views the host shows.
	/// </summary>
	public interface IProfileDevice
	{
		/// <summary>
		/// The default skin's views.
		/// </summary>
		ReadOnlyCollection<IProfileView> Views();

		/// <summary>
		/// The views of a skin.
		/// </summary>
		ReadOnlyCollection<IProfileView> Views(string skinID);
	}

	/// <summary>
	/// A view of a device.
	/// </summary>
	public interface IProfileView
	{
		/// <summary>
		/// The view's back colour.
		/// </summary>
		Color BackColor { get; set; }
	}
}

namespace Saitek.Helpers
{
	/// <summary>
	/// A skin's resources in an assembly.
	/// </summary>
	public class ViewInterface
	{
		/// <summary>
		/// Looks for resources under a namespace in an assembly.
		/// </summary>
		public ViewInterface(Assembly assembly, string resourceNamespace)
		{
			IsValidResource = assembly.GetManifestResourceNames().Any(name => name.StartsWith(resourceNamespace + ".", StringComparison.Ordinal));
		}

		/// <summary>
		/// True when the assembly embeds a resource in the namespace.
		/// </summary>
		public bool IsValidResource { get; private set; }
	}

	/// <summary>
	/// Resource helpers.
	/// </summary>
	public static class GeneralHelpers
	{
		/// <summary>
		/// The embedded resource's stream, null when there is none.
		/// </summary>
		public static Stream OpenAssemblyStream(string name, Assembly assembly)
		{
			return assembly.GetManifestResourceStream(name);
		}
	}

	/// <summary>
	/// A plain stand-in for a view that one of the host's view DLLs makes.
	/// </summary>
	public class ProfileView : IProfileView
	{
		/// <summary>
		/// The view DLL's name.
		/// </summary>
		public string ViewAssembly { get; set; }

		/// <summary>
		/// The skin's resource namespace.
		/// </summary>
		public string ResourceNamespace { get; set; }

		/// <summary>
		/// The icon's resource name.
		/// </summary>
		public string Icon { get; set; }

		/// <summary>
		/// The view's back colour.
		/// </summary>
		public Color BackColor { get; set; }
	}

	/// <summary>
	/// View helpers.
	/// </summary>
	public static class ViewHelpers
	{
		/// <summary>
		/// A view from a view DLL, on a skin's resources; the DLLs are the host's own, so this keeps the names it is given.
		/// </summary>
		public static IProfileView GetInitializedView(string viewAssembly, string resourceNamespace, object options, string icon)
		{
			return new ProfileView { ViewAssembly = viewAssembly, ResourceNamespace = resourceNamespace, Icon = icon };
		}
	}
}

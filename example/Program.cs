/*
 * Prints, for each skin id given on the command line, the Controller's name, brand, image sizes
 * and views for that skin; with no arguments it prints only the default views. The one Controller
 * is used through both its ControllerBase and IProfileDevice faces.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;

using Saitek;
using Saitek.Helpers;
using Saitek.Interfaces;

namespace CyborgPad.Example
{
	/// <summary>
	/// Does the host's part: loads the Controller and prints what it gives for each skin id.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			Controller controller = new Controller();
			ControllerBase device = controller;
			IProfileDevice profileDevice = controller;
			if (args.Length == 0)
			{
				Console.WriteLine("default views:");
				PrintViews(profileDevice.Views());
			}
			foreach (string skinID in args)
			{
				Console.WriteLine("skin \"{0}\": {1}, {2}", skinID, device.GetName(skinID), device.GetBranding(skinID));
				Console.WriteLine("  image1 {0}, image2 {1}", SizeOf(device.GetImage1(skinID)), SizeOf(device.GetImage2(skinID)));
				PrintViews(profileDevice.Views(skinID));
			}
		}

		private static string SizeOf(Bitmap bmp)
		{
			// A null image prints as none instead of throwing on Width.
			return bmp == null ? "none" : bmp.Width + "x" + bmp.Height;
		}

		private static void PrintViews(ReadOnlyCollection<IProfileView> views)
		{
			// The foreach casts each view to ProfileView, so any view of another IProfileView type
			// throws InvalidCastException here.
			foreach (ProfileView view in views)
			{
				Console.WriteLine("  view {0}, namespace {1}, icon {2}, {3}", view.ViewAssembly, view.ResourceNamespace ?? "none", view.Icon ?? "none", view.BackColor);
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;

using Saitek.Interfaces;
using Saitek.Helpers;

[assembly: CLSCompliant(true)]
namespace CyborgPad
{
	/// <summary>
	/// The Controller.
	/// </summary>
	public class Controller : Saitek.ControllerBase, IProfileDevice
	{
		/// <summary>
		/// The default skin id.
		/// </summary>
		private const string defaultSkinID = "_14f77a73_1e44_4cd4_86f3_4aabd1db018a";

		/// <summary>
		/// The resource namespace.
		/// </summary>
		private const string Namespace = "CyborgPad";

		/// <summary>
		/// Our default view if none supplied.
		/// </summary>
		[CLSCompliant(false)]
		public ReadOnlyCollection<IProfileView> Views()
		{
			return Views(defaultSkinID);
		}

                /// <summary>
                /// Get views using skinID
                /// </summary>
                [CLSCompliant(false)]
                public ReadOnlyCollection<IProfileView> Views(string skinID)
                {
			List<IProfileView> tempViewList = new List<IProfileView>();
			// ReadOnlyCollection wraps tempViewList rather than copying it, so views added below
			// still show up in the returned collection.
			ReadOnlyCollection<IProfileView> views = new ReadOnlyCollection<IProfileView>(tempViewList);

			string namespacedSkinID;
			if (skinID == string.Empty || skinID == null)
			{
				namespacedSkinID = Namespace + "." + defaultSkinID;
			}
			else
			{
				// A GUID skin id becomes a resource namespace by prefixing "_" and turning hyphens
				// into underscores, e.g. "7faf063c-ab2d-445c-90dd-e9a1588ace7f" gives
				// "CyborgPad._7faf063c_ab2d_445c_90dd_e9a1588ace7f".
				namespacedSkinID = Namespace + "._" + skinID.Replace('-', '_');
			}

			ViewInterface viewSkin = new ViewInterface(Assembly.GetExecutingAssembly(), namespacedSkinID);
			
			// An id with no embedded skin falls back to the default skin's resources.
			if (!viewSkin.IsValidResource)
			{
				namespacedSkinID = Namespace + "." + defaultSkinID;
			}
			
			// bitmap skin
			tempViewList.Clear();
			IProfileView profileView = ViewHelpers.GetInitializedView(
				"BmpView.dll",
				namespacedSkinID,
				null,
				namespacedSkinID + ".cypad.ico");

			if (profileView != null)
			{
				// view backColor set to black, except for P3200
				switch(skinID)
				{
					// Ids must match exactly in lowercase hyphenated form to get a white
					// background.
					case "7faf063c-ab2d-445c-90dd-e9a1588ace7f":
						profileView.BackColor = Color.White;
					break;
					default:
						profileView.BackColor = Color.Black;
					break;
				}

				tempViewList.Add(profileView);
			}

			// gridplus skins
			profileView = ViewHelpers.GetInitializedView(
				"GridPlusView.dll",
				null,
				null,
				null);
			if (profileView != null)
			{
				tempViewList.Add(profileView);
			}

			return views;
		}

		/// <summary>
		/// Get the name based on a skin id.
		/// </summary>
		/// <param name="skinID">skin id</param>
		/// <returns>the name</returns>
		public override string GetName(string skinID)
		{
			// name this device
			string name = String.Empty;
			// A null, empty or unknown id falls to the default name, matching the default skin.
			switch (skinID)
			{
				case "7faf063c-ab2d-445c-90dd-e9a1588ace7f":
					name = "P3200";
				break;
				case "2e2bd570-b641-4be2-b24d-0292a6ecb68e":
					name = "Cyborg V.5 Pad";
				break;
				default:
					name = "Cyborg XBox Pad";
				break;
			}

			return name;
		}

		/// <summary>
		/// Get a large image based on a skin id.
		/// </summary>
		/// <param name="skinID">skin id</param>
		/// <returns>the image</returns>
		public override Bitmap GetImage1(string skinID)
		{
			Bitmap bmp = base.GetImage1(skinID);
			string resourceID = Namespace + "." + defaultSkinID;
			Stream imageStream;
			
			switch (skinID)
			{
				case "7faf063c-ab2d-445c-90dd-e9a1588ace7f":
					resourceID = Namespace + "._" + skinID.Replace('-', '_');
					imageStream = GeneralHelpers.OpenAssemblyStream(resourceID + ".p3200_main.png",
						System.Reflection.Assembly.GetExecutingAssembly());	
				break;
				case "2e2bd570-b641-4be2-b24d-0292a6ecb68e":
					resourceID = Namespace + "._" + skinID.Replace('-', '_');
					imageStream = GeneralHelpers.OpenAssemblyStream(resourceID + ".cyb_v5Pad.png",
						System.Reflection.Assembly.GetExecutingAssembly());	
				break;
				default:
					imageStream = GeneralHelpers.OpenAssemblyStream(resourceID + ".cyb_pad_PC_Xbox.png",
						System.Reflection.Assembly.GetExecutingAssembly());
				break;
			}

			// If the resource stream cannot be opened, the base class image is kept.
			if (imageStream != null)
				bmp = new Bitmap(imageStream);

			return bmp;
		}

		/// <summary>
		/// Get a small image based on a skin id.
		/// </summary>
		/// <param name="skinID">skin id</param>
		/// <returns>the image</returns>
		public override Bitmap GetImage2(string skinID)
		{
			// The small image is the same bitmap source as the large one.
			return GetImage1(skinID);
		}

		public override Saitek.Branding.Brand GetBranding(string skinID)
		{
			Saitek.Branding.Brand brand = Saitek.Branding.Brand.Saitek;

			switch (skinID)
			{
				case "7faf063c-ab2d-445c-90dd-e9a1588ace7f":
					brand = Saitek.Branding.Brand.Saitek;
				break;
				case "2e2bd570-b641-4be2-b24d-0292a6ecb68e":
					brand = Saitek.Branding.Brand.Mad_Catz;
				break;
				// Unknown, null or empty ids get the default skin's brand.
				default:
					brand = Saitek.Branding.Brand.Mad_Catz;
				break;
			}
			
			return brand;
		}

	}
}

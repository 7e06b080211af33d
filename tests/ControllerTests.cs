/*
 * Uses xunit to check what the Controller returns for two known skin ids and for ids it does not
 * know: views, name, both images and brand. Unknown or empty ids are expected to fall back to the
 * default skin's namespace, name, brand and picture.
 */
using System.Collections.Generic;
using System.Drawing;

using Saitek.Branding;
using Saitek.Helpers;
using Saitek.Interfaces;
using Xunit;

namespace CyborgPad.Tests
{
	/// <summary>
	/// What the host asks of the plug-in's Controller.
	/// </summary>
	public class ControllerTests
	{
		private const string P3200 = "7faf063c-ab2d-445c-90dd-e9a1588ace7f";
		private const string V5 = "2e2bd570-b641-4be2-b24d-0292a6ecb68e";
		private const string DefaultNamespace = "CyborgPad._14f77a73_1e44_4cd4_86f3_4aabd1db018a";

		private readonly Controller controller = new Controller();

		/// <summary>
		/// A skin must give exactly two views, in this order. The first is a bitmap view on the
		/// skin's namespace, whose icon is embedded in the Controller's assembly. The second is a
		/// grid view with no namespace or icon. Only the bitmap view's back colour is checked.
		/// </summary>
		private static void AssertViews(IList<IProfileView> views, string resourceNamespace, Color backColor)
		{
			Assert.Equal(2, views.Count);
			ProfileView bitmap = (ProfileView)views[0];
			Assert.Equal("BmpView.dll", bitmap.ViewAssembly);
			Assert.Equal(resourceNamespace, bitmap.ResourceNamespace);
			Assert.Equal(resourceNamespace + ".cypad.ico", bitmap.Icon);
			Assert.NotNull(typeof(Controller).Assembly.GetManifestResourceStream(bitmap.Icon));
			Assert.Equal(backColor, bitmap.BackColor);
			ProfileView grid = (ProfileView)views[1];
			Assert.Equal("GridPlusView.dll", grid.ViewAssembly);
			Assert.Null(grid.ResourceNamespace);
			Assert.Null(grid.Icon);
		}

		[Theory]
		[InlineData(P3200, "CyborgPad._7faf063c_ab2d_445c_90dd_e9a1588ace7f", "White")]
		[InlineData(V5, "CyborgPad._2e2bd570_b641_4be2_b24d_0292a6ecb68e", "Black")]
		[InlineData("00000000-0000-0000-0000-000000000000", DefaultNamespace, "Black")]
		[InlineData("", DefaultNamespace, "Black")]
		public void ViewsShowTheSkinOrFallBackToTheDefault(string skinID, string resourceNamespace, string backColor)
		{
			// The expected namespace is "CyborgPad._" plus the id with dashes turned to
			// underscores. Color.FromName gives the known colour, so "White" equals Color.White.
			AssertViews(controller.Views(skinID), resourceNamespace, Color.FromName(backColor));
		}

		[Fact]
		public void ViewsWithNoIdShowTheDefaultSkin()
		{
			AssertViews(controller.Views(), DefaultNamespace, Color.Black);
		}

		[Theory]
		[InlineData(P3200, "P3200")]
		[InlineData(V5, "Cyborg V.5 Pad")]
		[InlineData("", "Cyborg XBox Pad")]
		public void NameFollowsTheSkin(string skinID, string name)
		{
			Assert.Equal(name, controller.GetName(skinID));
		}

		[Theory]
		[InlineData(P3200, 60)]
		[InlineData(V5, 50)]
		[InlineData("", 64)]
		public void ImagesComeFromTheSkinsPicture(string skinID, int width)
		{
			// Both images of a skin must share one width, for example 64 for the empty id.
			Assert.Equal(width, controller.GetImage1(skinID).Width);
			Assert.Equal(width, controller.GetImage2(skinID).Width);
		}

		[Theory]
		[InlineData(P3200, Brand.Saitek)]
		[InlineData(V5, Brand.Mad_Catz)]
		[InlineData("", Brand.Mad_Catz)]
		public void BrandFollowsTheSkin(string skinID, Brand brand)
		{
			Assert.Equal(brand, controller.GetBranding(skinID));
		}
	}
}

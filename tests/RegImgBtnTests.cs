using System.ComponentModel;
using Ixsaza.Controls.RegImgBtn;
using Xunit;

namespace mTimeLog.Tests
{
	/// <summary>
	/// The captioned button control, as a form designer saves it.
	/// </summary>
	public class RegImgBtnTests
	{
		[Fact]
		public void TheDesignerSavesTheTextOnlyOnceItIsSet()
		{
			using (RegImgBtn button = new RegImgBtn())
			{
				PropertyDescriptor text = TypeDescriptor.GetProperties(button)["Text"];
				Assert.False(text.ShouldSerializeValue(button));
				button.Text = "Save";
				Assert.True(text.ShouldSerializeValue(button));
			}
		}
	}
}

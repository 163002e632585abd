using DorlaTo.Common.Res;
using Xunit;

namespace DorlaTo.Tests.CommonHelpers
{
    /// <summary>
    /// A missing image file gives a blank placeholder, so that screens and image lists still open.
    /// </summary>
    public class ImageResourceTests
    {
        [Fact]
        public void MissingImageGivesPlaceholder()
        {
            using (var image = ImageResource.FromFile("/no/such/folder/none.png"))
                Assert.NotNull(image);
            using (var list = ImageResource.core_login)
                Assert.True(list.Images.Count > 0);
        }
    }
}

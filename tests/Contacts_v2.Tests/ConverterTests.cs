using Contacts_v2.Properties;
using Xunit;

namespace Contacts_v2.Tests
{
    public class ConverterTests
    {
        [Fact]
        public void DefaultContactPictureLoadsFromTheResources()
        {
            // converter shows this picture for an empty path or a missing file.
            Assert.True(Resources.Contact_Img1.Width > 0);
        }
    }
}

using System.IO;
using ToolLib.Model;
using Xunit;

namespace Tests
{
    public class XmlLoaderTests
    {
        [Fact]
        public void SmallestFormIsValid()
        {
            var doc = XmlLoaderCore.Load(new StringReader("<Form Version=\"1\"/>"), SchemaType.Form);
            Assert.Equal("Form", doc.DocumentElement.Name);
        }
    }
}

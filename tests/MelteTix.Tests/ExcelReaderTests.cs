using MelteTix.Revit.ExcelReader.Utils;
using Xunit;

namespace MelteTix.Tests
{
    public class ExcelReaderTests
    {
        [Fact]
        public void Argument_ValueThroughInterface()
        {
            IArgument<string> argument = new Argument<string>("sheet");
            Assert.Equal("sheet", argument.Value);
        }
    }
}

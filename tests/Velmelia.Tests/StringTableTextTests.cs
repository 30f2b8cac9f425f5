using Velmelia.Affinity.Resources;
using Xunit;

namespace Velmelia.Tests
{
    public class StringTableTextTests
    {
        /// <summary>
        /// The strings hold the text of the first commit, placeholders and lines kept, so the
        /// arguments show where the text puts them.
        /// </summary>
        [Fact]
        public void FormatStringsKeepTheirArguments()
        {
            Assert.Equal("Step 2/5", string.Format(StringTable.LearnDialog_ProgressFormatString, 2, 5));
            Assert.Contains("\n  Printer Name: P\n  Paper Size: A4\n", string.Format(StringTable.PrintDocument_ErrorMessage, "P", "A4", 100, "None"));
        }
    }
}

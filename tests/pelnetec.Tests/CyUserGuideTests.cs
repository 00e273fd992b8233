/*
 * Checks that the user guide path the program uses holds a file beginning with the PDF signature.
 */
using System.IO;
using pelnetec.Utils;
using Xunit;

namespace pelnetec.Tests
{
    public class CyUserGuideTests
    {
        [Fact]
        public void HelpDocumentationNamesTheShippedGuide()
        {
            Assert.StartsWith("%PDF", File.ReadAllText(CyPathUtil.UserGuideFile));
        }
    }
}

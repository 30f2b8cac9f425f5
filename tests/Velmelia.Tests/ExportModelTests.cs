/*
 * Checks FileTypeToFormat on sample file types. JPEG maps to its own format, EMF is written as
 * WMF, WEBP goes through a plugin, and an unsupported type falls back to PNG.
 */
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Export;
using Velmelia.Interop.Persona.Models;
using Xunit;

namespace Velmelia.Tests
{
    public class ExportModelTests
    {
        [Theory]
        [InlineData(FileType.FileType_JPEG, ExportFormat.JPEG)]
        [InlineData(FileType.FileType_EMF, ExportFormat.WMF)]
        [InlineData(FileType.FileType_WEBP, ExportFormat.Plugin)]
        [InlineData(FileType.FileType_Unsupported, ExportFormat.PNG)]
        public void FileTypeToFormat_GivesTheFormatThatWritesTheFileType(FileType fileType, ExportFormat expected)
        {
            Assert.Equal(expected, ExportModel.FileTypeToFormat(fileType));
        }
    }
}

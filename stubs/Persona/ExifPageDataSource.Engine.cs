// Stands in for the native engine: the EXIF panel reads and writes the metadata fields of the
// current document through the engine, reads the metadata as a tree of keys and values (detail
// page) and as text (raw page), imports and exports a category of it as XMP, and strips the GPS
// location or all EXIF data. A wrapped metadatum hands its native record back to the engine. The
// engine is not here: the fields are kept in memory as they are written (an int as its text), a
// field never written reads empty, the tree and the text keep what they hold, and import, export
// and stripping reach no document.
using System.Collections.Generic;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The categories of metadata that the engine imports from and exports to XMP.
    /// </summary>
    public enum MetadataCategory
    {
        MCAT_ALL,
        MCAT_EXIF,
        MCAT_USER
    }

    public partial class ExifPageDataSource
    {
        private readonly Dictionary<Story.DocumentFieldType, string> m_fieldValues = new Dictionary<Story.DocumentFieldType, string>();

        public void GetFieldValue(Story.DocumentFieldType field, out string value)
        {
            value = GetFieldValue(field);
        }

        public void GetFieldValue(Story.DocumentFieldType field, out int value)
        {
            int.TryParse(GetFieldValue(field), out value);
        }

        public string GetFieldValue(Story.DocumentFieldType field)
        {
            string value;
            return m_fieldValues.TryGetValue(field, out value) ? value : string.Empty;
        }

        private void ImportFromXmp(MetadataCategory category)
        {
        }

        private void ExportToXmp(MetadataCategory category)
        {
        }

        private void StripGpsLocation(object parameter)
        {
        }

        private void StripAllExif(object parameter)
        {
        }

        public abstract partial class ExifData
        {
            public void OnFieldChanged(Story.DocumentFieldType field, string value)
            {
                DataSource.m_fieldValues[field] = value;
            }
        }

        public partial class DetailExifData
        {
            public override void Update(bool isUserChange)
            {
            }

            public partial class MetadatumWrapper
            {
                private void reset()
                {
                }
            }
        }

        public partial class RawExifData
        {
            public override void Update(bool isUserChange)
            {
            }
        }
    }
}

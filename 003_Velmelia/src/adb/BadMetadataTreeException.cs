/*
 * Exception type that adds only a parameterless constructor to Exception.
 */
using System;

namespace adb
{
    public class BadMetadataTreeException : Exception
    {
        public BadMetadataTreeException()
        {
        }
    }
}

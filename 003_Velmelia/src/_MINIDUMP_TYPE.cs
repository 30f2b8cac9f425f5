/// <summary>
/// Kinds of data a Windows minidump holds (dbghelp); only the member the writer asks for is named.
/// </summary>
internal enum _MINIDUMP_TYPE
{
	MiniDumpWithThreadInfo = 0x00001000,
}

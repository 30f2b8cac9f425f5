using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal enum tagAfErrorCode
{
}

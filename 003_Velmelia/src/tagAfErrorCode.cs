/// <summary>
/// Declares an enum with no named members, so its underlying type defaults to int.
/// </summary>
internal enum tagAfErrorCode
{
}

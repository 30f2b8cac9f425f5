/// <summary>
/// How a print job ended: printed, cancelled by the user, or failed. A cancelled job counts as
/// successful, since nothing went wrong.
/// </summary>
public enum PrintResult
{
    Success,
    Cancelled,
    Failed
}

namespace Miberex
{
    /// <summary>
    /// The direction a panel is moved to within its row.
    /// </summary>
    public enum enmLocationMove
    {
        MoveToLeft,
        MoveToRight
    }
}

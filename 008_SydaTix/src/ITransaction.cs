namespace SydaTix
{
    /// <summary>
    /// Implemented by Transaction. Nothing calls through it, so it declares no members.
    /// </summary>
    public interface ITransaction
    {
    }
}

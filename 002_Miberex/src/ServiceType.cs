namespace Miberex
{
    /// <summary>
    /// The service code saved with each transaction in the end-of-day file. A cancelled purchase
    /// is saved with the code "09".
    /// </summary>
    public enum ServiceType
    {
        Cancel = 9
    }
}

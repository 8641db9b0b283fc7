namespace Utility.Export
{
    /// <summary>
    /// A log named after the class that writes it.
    /// </summary>
    public interface IXLog
    {
        void Fatal(string message);
    }
}

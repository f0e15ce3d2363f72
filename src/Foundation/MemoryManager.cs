namespace RENNOTIA.Foundation
{
    /// <summary>
    /// A loader's memory accounting. No caller reads anything from it yet.
    /// </summary>
    public class MemoryManager
    {
    }
}

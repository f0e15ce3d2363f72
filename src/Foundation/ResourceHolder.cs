namespace RENNOTIA.Foundation
{
    /// <summary>
    /// What a loadable holds once loaded. No caller reads anything from it yet.
    /// </summary>
    public class ResourceHolder
    {
    }
}

namespace App
{
    /// <summary>
    /// Marks the page view models; nothing calls a member through it.
    /// </summary>
    public interface IPageViewModel
    {
    }
}

namespace App
{
    /// <summary>
    /// The buttons of a message box.
    /// </summary>
    public enum DialogOptions
    {
        OK
    }
}

/*
 * Returns an outcome: a message, two flags that default to false, and result data that stays null
 * until set.
 */
namespace App
{
    public sealed class OperationResult
    {
        public string msg { get; set; } = string.Empty;
        public bool isExcep { get; set; } = false;
        public bool isAbort { get; set; } = false;
        public object resultData { get; set; } = null;
    }
}

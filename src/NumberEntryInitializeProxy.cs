namespace App
{
    internal static class NumberEntryInitializeProxy
    {
        public static void Call(NumberEntryControl c) => c.InitializeComponent();
    }
}

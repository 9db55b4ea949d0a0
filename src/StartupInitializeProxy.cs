namespace App
{
    internal static class StartupInitializeProxy
    {
        public static void Call(StartupControl c) => c.InitializeComponent();
    }
}

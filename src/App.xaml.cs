using System.Windows;

namespace SecretInput
{
    public partial class App : Application
    {
        // A const, so that DebugLog reads it without loading WPF.
#if DEBUG
        public const bool DEBUGMODE = true;
#else
        public const bool DEBUGMODE = false;
#endif
    }
}

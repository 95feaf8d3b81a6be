using LanzadoresSelectores.Resources;

namespace LanzadoresSelectores
{
    /// <summary>
    /// Provides access to string resources.
    /// </summary>
    public class LocalizedStrings
    {
        /// <summary>
        /// One AppResources instance is shared by every LocalizedStrings object, because all of its
        /// lookups go through static members anyway.
        /// </summary>
        private static AppResources _localizedResources = new AppResources();

        /// <summary>
        /// MainPage.xaml binds to LocalizedResources.ApplicationTitle through the LocalizedStrings
        /// resource declared in App.xaml, so renaming this property breaks that binding.
        /// </summary>
        public AppResources LocalizedResources { get { return _localizedResources; } }
    }
}

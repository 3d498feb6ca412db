/*
 * Picks the UI language at startup: when CheckedSystem.IsChineseSystem is true, the Chinese
 * resource dictionary is merged into the application resources, so its strings replace same-keyed
 * defaults for later FindResource lookups.
 */
using Gardenor.Skizze.CommonComponent;
using System;
using System.Windows;

namespace SkizzePenAutoUpdate
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (CheckedSystem.IsChineseSystem)
            {
                ResourceDictionary resourceDictionary = new ResourceDictionary
                {
                    Source = new Uri("Resources/Languages/ChineseLanguageResource.xaml", UriKind.Relative)
                };
                Resources.MergedDictionaries.Add(resourceDictionary);
            }
        }
    }
}

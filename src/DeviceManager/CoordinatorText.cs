using System.Reflection;
using System.Resources;
using Pridevio.Fs.TruNav.Common;

namespace DeviceManager
{
    /// <summary>
    /// Localized texts, read from the Strings resource by the TextId member's name.
    /// </summary>
    public static class CoordinatorText
    {
        private static readonly ResourceManager resources = new ResourceManager("DeviceManager.Strings", Assembly.GetExecutingAssembly());

        public static string GetText(TextId id)
        {
            return resources.GetString(id.ToString()) ?? id.ToString();
        }
    }
}

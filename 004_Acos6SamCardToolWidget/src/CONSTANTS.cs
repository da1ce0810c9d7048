/*
 * Holds the caption used for message boxes and a resource manager over this assembly's UIMessages
 * resources.
 */
namespace Acos6SamCardToolWidget
{
    using System.Resources;
    using System.Reflection;
    public static class CONSTANTS
    {
        private static ResourceManager locRM = new ResourceManager("Acos6SamCardToolWidget.UIMessages", 
            Assembly.GetExecutingAssembly());
        public static string MESSAGEBOX_CAPTION = "ACOS6SAMCardTool";
    }
}

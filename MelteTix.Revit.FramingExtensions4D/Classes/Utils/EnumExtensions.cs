using System.ComponentModel;

namespace MelteTix.Revit.FramingExtensions4D.Classes.Utils
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The Description of the enum value, else its name.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
            return attribute?.Description ?? value.ToString();
        }
    }
}

namespace MelteTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// The rule parameters of one nogging row, numbered by its index.
    /// </summary>
    public class NoggingInfoVM : RuleParameterExtendedProvider
    {
        private static readonly string[] Romans = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
        private static readonly int[] Values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };

        public int Index { get; set; }

        /// <summary>
        /// " II", " III"… for the indexes 1, 2…; nothing for the first (0).
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index <= 0)
                return string.Empty;
            var number = index + 1;
            var roman = "";
            for (var i = 0; i < Values.Length; i++)
                for (; number >= Values[i]; number -= Values[i])
                    roman += Romans[i];
            return " " + roman;
        }
    }
}

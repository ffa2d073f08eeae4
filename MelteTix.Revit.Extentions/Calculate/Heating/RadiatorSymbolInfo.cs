/*
 * Pairs a Revit family symbol with a power and a length, and writes all three out as one
 * semicolon-separated text string.
 */
using Autodesk.Revit.DB;

namespace MelteTix.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;

        public double Length;
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }

        public override string ToString()
        {
            // symbol must not be null here; the numbers are formatted with the current culture.
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }
}

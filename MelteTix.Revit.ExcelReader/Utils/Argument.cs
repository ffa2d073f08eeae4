/*
 * Wraps one value given at construction and exposes it through IArgument<T>.
 */
namespace MelteTix.Revit.ExcelReader.Utils
{
    internal class Argument<T> : IArgument<T>
    {
        private T _value;
        public Argument(T value)
        {
            this._value = value;
        }

        /// <summary>
        /// Explicit implementation, so Value is reachable only through an IArgument&lt;T&gt;
        /// reference.
        /// </summary>
        T IArgument<T>.Value => this._value;
    }
}

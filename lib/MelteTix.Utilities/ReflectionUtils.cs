namespace MelteTix.Utilities
{
    public static class ReflectionUtils
    {
        /// <summary>
        /// Copies every public read-write property of the base object's type to the derived object.
        /// </summary>
        public static void CopyBaseClassValuesToDerivedClass<TBase, TDerived>(TBase baseObject, TDerived derivedObject)
            where TDerived : TBase
        {
            foreach (var property in typeof(TBase).GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                property.SetValue(derivedObject, property.GetValue(baseObject));
        }
    }
}

using Autodesk.Revit.DB;
using MelteTix.Common.ValueProviders.Interfaces;
using System;
using System.Collections.Generic;
using MelteTix.ElementUtils;

namespace MelteTix.BimCore.Services.ElementProviders
{
    /// <summary>
    /// The open document goes in, and every element of the class given at construction comes out.
    /// </summary>
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        private Type _type;

        /// <summary>
        /// Провайдер элементов определнного типа 
        /// </summary>
        /// <param name="type">тип должен наследоваться от класса Element</param>
        public ElementsProviderOfType(Type type)
        {
            // The class is stored as given and passed unchanged to the collector on every call.
            _type = type;

        }

        /// <summary>
        /// Предоставляет значения элементов определенного типа
        /// </summary>
        public List<Element> Provide(Document doc)
        {
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);

        }
    }
}

using Autodesk.Revit.DB;
using MelteTix.BimCore.Services.ElementProviders;
using MelteTix.ElementExtentions.StorageClasses;
using MelteTix.Revit.SmartAssemblies.TMP;
using Xunit;

namespace MelteTix.Tests
{
    public class ElementTests
    {
        private static Element WithMark(Element element, string mark)
        {
            new Parameter(element, BuiltInParameter.ALL_MODEL_MARK).Set(mark);
            return element;
        }

        [Fact]
        public void ElementsProviderOfType_ReturnsOnlyElementsOfTheClass()
        {
            var doc = new Document();
            var plain = new Element(doc);
            var assembly1 = new AssemblyInstance(doc);
            var assembly2 = new AssemblyInstance(doc);

            var found = new ElementsProviderOfType(typeof(AssemblyInstance)).Provide(doc);

            Assert.Equal(new[] { assembly1, assembly2 }, found);
            Assert.DoesNotContain(plain, found);
        }

        [Fact]
        public void FilterElementsValidForAssembly_KeepsMarkedElementsAndAssemblies()
        {
            var doc = new Document();
            var marked = WithMark(new Element(doc), "B1");
            var blank = WithMark(new Element(doc), "  ");
            var missing = new Element(doc);
            var assembly = WithMark(new AssemblyInstance(doc), "");

            var valid = AssemblyCreationPrerequests.FilterElementsValidForAssembly(
                new List<Element> { marked, blank, missing, assembly });

            Assert.Equal(new[] { marked, assembly }, valid);
        }

        [Fact]
        public void InsertedElementData_DeletesFirstPairByUniqueIdOnly()
        {
            var doc = new Document();
            var related = new Element(doc);
            var inserted = new Element(doc);
            var data = new InsertedElementData();
            var first = data.AddItem(related, inserted);
            data.AddItem(related, inserted);

            data.Delete(new Element(doc));
            Assert.Equal(2, data.Items.Count);

            data.Delete(inserted);
            Assert.Single(data.Items);
            Assert.DoesNotContain(first, data.Items);
            Assert.Same(related, data.Items[0].RelatedElement);
        }
    }
}

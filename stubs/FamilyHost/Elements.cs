// Stand-in for the family host's API (README, "Stand-ins"): element ids, elements, categories,
// families and their types, the collector over a document's elements and the family load options.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int id) { IntegerValue = id; }

        public int IntegerValue { get; }

        public override bool Equals(object obj) { return obj is ElementId other && other.IntegerValue == IntegerValue; }

        public override int GetHashCode() { return IntegerValue; }

        public override string ToString() { return IntegerValue.ToString(); }
    }

    public class Element
    {
        internal Element(Document document, string name)
        {
            Document = document;
            Name = name;
        }

        public ElementId Id { get; internal set; }

        public string Name { get; }

        public Document Document { get; }

        public Category Category { get; internal set; }
    }

    public class Category
    {
        internal Category(string name) { Name = name; }

        public string Name { get; }
    }

    /// <summary>The category of a family (a family document's owner family has one).</summary>
    public class FamilyCategory : Category
    {
        internal FamilyCategory(string name) : base(name) { }
    }

    /// <summary>Nothing in the stand-in binds parameters; the type is only named.</summary>
    public abstract class Binding
    {
    }

    public class Family : Element
    {
        internal Family(Document document, string name) : base(document, name) { }

        public FamilyCategory FamilyCategory { get { return Category as FamilyCategory; } }

        /// <summary>The ids of the family's types in the document, in the order they were loaded.</summary>
        public ISet<ElementId> GetFamilySymbolIds()
        {
            return new HashSet<ElementId>(Document.Elements.OfType<FamilySymbol>().Where(s => s.Family == this).Select(s => s.Id));
        }
    }

    public class FamilySymbol : Element
    {
        internal FamilySymbol(Document document, string name, Family family) : base(document, name) { Family = family; }

        public Family Family { get; }

        public bool IsActive { get { return Document.IsActive(this); } }

        public void Activate() { Document.Activate(this); }
    }

    public interface IFamilyLoadOptions
    {
        /// <summary>Asked when the family is already in the document: true loads it again.</summary>
        bool OnFamilyFound(bool familyInUse, out bool overwriteParameterValues);
    }

    /// <summary>The document's elements in id order, narrowed by the filters applied.</summary>
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private readonly Document document;
        private readonly List<Type> classes = new List<Type>();

        public FilteredElementCollector(Document document)
        {
            this.document = document ?? throw new ArgumentNullException(nameof(document));
        }

        public FilteredElementCollector OfClass(Type type)
        {
            classes.Add(type);
            return this;
        }

        public IEnumerator<Element> GetEnumerator()
        {
            return document.Elements.Where(e => classes.All(type => type.IsInstanceOfType(e))).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

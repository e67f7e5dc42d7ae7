// Stand-in for the family host's API (README, "Stand-ins"): a document keeps its elements by id
// and the stack of its open transactions and groups. Changes need an open transaction; a scope
// that rolls back restores the document as it was when the scope started. A family file of the
// stand-in lists its type names, one a line; the family is named after the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private SortedDictionary<int, Element> elements = new SortedDictionary<int, Element>();
        private HashSet<int> activeSymbols = new HashSet<int>();
        private readonly List<Scope> openScopes = new List<Scope>();
        private int lastId;

        /// <summary>A family document made from a template: one 3D view family type to start with.</summary>
        internal Document(Application application, FamilyCategory category)
        {
            Application = application;
            OwnerFamily = new Family(this, "") { Category = category };
            Insert(new ViewFamilyType(this, "3D View", ViewFamily.ThreeDimensional));
        }

        public Application Application { get; }

        /// <summary>The family that the document defines; it is not one of the document's elements.</summary>
        public Family OwnerFamily { get; }

        public Element GetElement(ElementId id)
        {
            Element element;
            return id != null && elements.TryGetValue(id.IntegerValue, out element) ? element : null;
        }

        /// <summary>Deletes the element; deleting a family deletes its types with it.</summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            RequireTransaction();
            Element element = GetElement(elementId);
            if (element == null) throw new ArgumentException("The element is not in the document.", nameof(elementId));
            var deleted = new List<ElementId> { element.Id };
            var family = element as Family;
            if (family != null) deleted.AddRange(family.GetFamilySymbolIds());
            foreach (ElementId id in deleted)
            {
                elements.Remove(id.IntegerValue);
                activeSymbols.Remove(id.IntegerValue);
            }
            return deleted;
        }

        public bool LoadFamily(string filename)
        {
            Family family;
            return LoadFamily(filename, null, out family);
        }

        public bool LoadFamily(string filename, out Family family)
        {
            return LoadFamily(filename, null, out family);
        }

        /// <summary>
        /// A family of that name already in the document is loaded again only where the options
        /// say so (OnFamilyFound answers true): then it gets the types it lacks. Otherwise the
        /// answer is false and no family.
        /// </summary>
        public bool LoadFamily(string filename, IFamilyLoadOptions familyLoadOptions, out Family family)
        {
            RequireTransaction();
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                throw new ArgumentException("The family file does not exist.", nameof(filename));
            string name = Path.GetFileNameWithoutExtension(filename);
            IEnumerable<string> typeNames = File.ReadAllLines(filename).Select(line => line.Trim()).Where(line => line.Length > 0);

            family = elements.Values.OfType<Family>().FirstOrDefault(f => f.Name == name);
            if (family != null)
            {
                bool overwriteParameterValues;
                if (familyLoadOptions == null || !familyLoadOptions.OnFamilyFound(false, out overwriteParameterValues))
                {
                    family = null;
                    return false;
                }
            }
            else
            {
                family = (Family)Add(new Family(this, name));
            }
            foreach (string typeName in typeNames)
            {
                Family owner = family;
                if (!elements.Values.OfType<FamilySymbol>().Any(s => s.Family == owner && s.Name == typeName))
                    Add(new FamilySymbol(this, typeName, family));
            }
            return true;
        }

        internal IEnumerable<Element> Elements { get { return elements.Values; } }

        internal Element Add(Element element)
        {
            RequireTransaction();
            return Insert(element);
        }

        private Element Insert(Element element)
        {
            element.Id = new ElementId(++lastId);
            elements.Add(element.Id.IntegerValue, element);
            return element;
        }

        internal bool IsActive(FamilySymbol symbol) { return activeSymbols.Contains(symbol.Id.IntegerValue); }

        internal void Activate(FamilySymbol symbol)
        {
            RequireTransaction();
            activeSymbols.Add(symbol.Id.IntegerValue);
        }

        internal bool HasOpen<T>() { return openScopes.Any(scope => scope.Owner is T); }

        internal void RequireTransaction()
        {
            if (!HasOpen<Transaction>()) throw new InvalidOperationException("The document can't be changed outside a transaction.");
        }

        internal sealed class Snapshot
        {
            internal SortedDictionary<int, Element> Elements;
            internal HashSet<int> ActiveSymbols;
        }

        internal Snapshot OpenScope(Scope scope)
        {
            openScopes.Add(scope);
            return new Snapshot { Elements = new SortedDictionary<int, Element>(elements), ActiveSymbols = new HashSet<int>(activeSymbols) };
        }

        internal void CloseScope(Scope scope, Snapshot snapshot, bool keep)
        {
            if (openScopes.LastOrDefault() != scope) throw new InvalidOperationException("A transaction or group started inside this one is still open.");
            openScopes.RemoveAt(openScopes.Count - 1);
            if (keep) return;
            elements = snapshot.Elements;
            activeSymbols = snapshot.ActiveSymbols;
        }
    }
}

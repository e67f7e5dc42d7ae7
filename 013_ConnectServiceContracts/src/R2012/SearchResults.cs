/*
 * Defines the 2012-shaped data contracts for search (results, queries, conditions, entities,
 * properties, property ids, folders, resources, managed locations, entity classes) and converts
 * each one to and from its counterpart in the Currency namespace through IDataMemberTranslator.
 * ToService takes a Currency object and builds the 2012 object, and ToCurrency does the reverse.
 * Most of these methods return null when the argument is not of the expected type. Nested members
 * are handed to DataMemberTranslator<T>.Instance() single-item and array helpers, so a Query
 * converts its groups, conditions, sort keys and property ids through the other classes here.
 * Property keeps a static value-mapping table, built once, for subclass values, and it rewrites
 * monikers and one application-data property as they cross between shapes. Entity adds a missing
 * file subclass on the way to Currency.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Connect.Service.Contracts.R2012
{
    /// <summary>
    /// ProviderId and AdditionalEntityResults are not constructor parameters; the translators set
    /// them through object initializers after construction.
    /// </summary>
    [DataContract(Name = "SearchResults", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class SearchResults : IDataMemberTranslator
    {
        #region Constructors
        public SearchResults() { }

        /// <summary>
        /// The entity array is stored as passed, so the caller and this object share the same array
        /// instance.
        /// </summary>
        public SearchResults(long total, long numresults, Entity[] ents, string bookmark)
        {
            TotalResults = total;
            NumResults = numresults;
            Results = ents;
            Bookmark = bookmark;
        }
        #endregion

        #region Properties
        [DataMember]
        public string Bookmark { get; set; }

        [DataMember]
        public long TotalResults { get; set; }

        [DataMember]
        public long NumResults { get; set; }

        [DataMember]
        public Entity[] Results { get; set; }

        [DataMember]
        public System.Guid ProviderId { get; set; }

        [DataMember]
        public Entity[] AdditionalEntityResults { get; set; }
        #endregion

        #region IDataMemberTranslator Members
        /// <summary>
        /// Both entity arrays go through the Entity array helper, and scalar members are copied
        /// unchanged. Any argument that is not a Currency.SearchResults gives null.
        /// </summary>
        public object ToService(object currencyobj)
        {
            Connect.Service.Contracts.Currency.SearchResults sr = currencyobj as Connect.Service.Contracts.Currency.SearchResults;
            if (sr != null)
            {
                return new SearchResults(sr.TotalResults, sr.NumResults, DataMemberTranslator<Entity>.Instance().ToServiceArray<Entity>(sr.Results), sr.Bookmark) { ProviderId = sr.ProviderId, AdditionalEntityResults = DataMemberTranslator<Entity>.Instance().ToServiceArray<Entity>(sr.AdditionalEntityResults) };
            }
            return null;
        }

        /// <summary>
        /// Mirror of ToService: the same members are copied, and both entity arrays are converted
        /// to Currency entities.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            SearchResults sr = serviceobj as SearchResults;
            if (sr != null)
            {
                return new Connect.Service.Contracts.Currency.SearchResults(sr.TotalResults, sr.NumResults, DataMemberTranslator<Entity>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.Entity>(sr.Results), sr.Bookmark) { ProviderId = sr.ProviderId, AdditionalEntityResults = DataMemberTranslator<Entity>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.Entity>(sr.AdditionalEntityResults) };
            }
            return null;
        }
        #endregion
    }

    /// <summary>
    /// A single search condition: a property, a comparison operator, and a rule for how the
    /// condition counts.
    /// </summary>
    [DataContract(Name = "QueryCondition", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class QueryCondition : IDataMemberTranslator
    {
        /// <summary>
        /// The translators cast these enums by their underlying value (Has=0 through NE=6; May=0,
        /// Must=1, MustNot=2), so reordering members changes what crosses the boundary.
        /// </summary>
        public enum OperatorType { Has, EQ, GT, GTEQ, LT, LTEQ, NE };
        public enum RuleType { May, Must, MustNot };

        [DataMember]
        public Property Property { get; set; }
        [DataMember]
        public OperatorType Operator { get; set; }
        [DataMember]
        public RuleType Rule { get; set; }

        #region IDataMemberTranslator Members

        public object ToService(object currencyobj)
        {
            Connect.Service.Contracts.Currency.QueryCondition qc = currencyobj as Connect.Service.Contracts.Currency.QueryCondition;
            if (qc != null)
            {
                // Operator and Rule are cast numerically between different enum types. For example
                // GT is 2 here, so the Currency OperatorType must also use 2 for the same meaning.
                return new QueryCondition()
                {
                    Property = DataMemberTranslator<Property>.Instance().ToService<Property>(qc.Property)
                    ,
                    Operator = (OperatorType)qc.Operator
                    ,
                    Rule = (RuleType)qc.Rule
                };
            }
            return null;
        }

        public object ToCurrency(object serviceobj)
        {
            QueryCondition qc = serviceobj as QueryCondition;
            if (qc != null)
            {
                return new Connect.Service.Contracts.Currency.QueryCondition()
                {
                    Property = DataMemberTranslator<Property>.Instance().ToCurrency<Connect.Service.Contracts.Currency.Property>(qc.Property)
                    ,
                    Operator = (Connect.Service.Contracts.Currency.QueryCondition.OperatorType)qc.Operator
                    ,
                    Rule = (Connect.Service.Contracts.Currency.QueryCondition.RuleType)qc.Rule
                };
            }
            return null;
        }
        #endregion
    }

    /// <summary>
    /// A search request made of top-level conditions, nested groups, sort keys, the properties to
    /// fetch, extra entity ids and a bookmark string.
    /// </summary>
    [DataContract(Name = "Query", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class Query : IDataMemberTranslator
    {
        /// <summary>
        /// Groups can contain groups. Converting a Group uses DataMemberTranslator&lt;Group&gt; on
        /// its own Groups array, so each nested level is converted in turn.
        /// </summary>
        [DataContract(Name = "Query.Group", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        public class Group : IDataMemberTranslator
        {
            /// <summary>
            /// This is separate from QueryCondition.RuleType but has the same member order, and it
            /// is cast by value in the same way.
            /// </summary>
            public enum RuleType { May, Must, MustNot };

            [DataMember]
            public QueryCondition[] Conditions { get; set; }
            [DataMember]
            public Group[] Groups { get; set; }
            [DataMember]
            public RuleType Rule { get; set; }

            #region IDataMemberTranslator Members

            /// <summary>
            /// Conditions and child groups go through their translators, and Rule is cast by value.
            /// Any argument that is not a Currency Query.Group gives null.
            /// </summary>
            public object ToService(object currencyobj)
            {
                Connect.Service.Contracts.Currency.Query.Group g = currencyobj as Connect.Service.Contracts.Currency.Query.Group;
                if (g != null)
                {
                    return new Group()
                    {
                        Conditions = DataMemberTranslator<QueryCondition>.Instance().ToServiceArray<QueryCondition>(g.Conditions)
                        ,
                        Groups = DataMemberTranslator<Group>.Instance().ToServiceArray<Group>(g.Groups)
                        ,
                        Rule = (RuleType)g.Rule
                    };
                }
                return null;
            }

            /// <summary>
            /// Reverse of ToService, casting Rule into the Currency Group.RuleType.
            /// </summary>
            public object ToCurrency(object serviceobj)
            {
                Group g = serviceobj as Group;
                if (g != null)
                {
                    return new Connect.Service.Contracts.Currency.Query.Group()
                    {
                        Conditions = DataMemberTranslator<QueryCondition>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.QueryCondition>(g.Conditions)
                        ,
                        Groups = DataMemberTranslator<Group>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.Query.Group>(g.Groups)
                        ,
                        Rule = (Connect.Service.Contracts.Currency.Query.Group.RuleType)g.Rule
                    };
                }
                return null;
            }
            #endregion
        }

        [DataContract(Name = "Query.SortProperty", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        public class SortProperty : IDataMemberTranslator
        {
            /// <summary>
            /// Ascending=0 and Descending=1 are cast numerically to the Currency DirectionType, so
            /// the order must match.
            /// </summary>
            public enum DirectionType { Ascending, Descending };

            [DataMember]
            public String Name { get; set; }
            [DataMember]
            public DirectionType Direction { get; set; }

            #region IDataMemberTranslator Members

            /// <summary>
            /// Copies Name and casts Direction. Any argument that is not a Currency SortProperty
            /// gives null.
            /// </summary>
            public object ToService(object currencyobj)
            {
                Connect.Service.Contracts.Currency.Query.SortProperty sp = currencyobj as Connect.Service.Contracts.Currency.Query.SortProperty;
                if (sp != null)
                {
                    return new SortProperty() { Name = sp.Name, Direction = (DirectionType)sp.Direction };
                }
                return null;
            }

            public object ToCurrency(object serviceobj)
            {
                SortProperty sp = serviceobj as SortProperty;
                if (sp != null)
                {
                    return new Connect.Service.Contracts.Currency.Query.SortProperty() { Name = sp.Name, Direction = (Connect.Service.Contracts.Currency.Query.SortProperty.DirectionType)sp.Direction };
                }
                return null;
            }
            #endregion
        }

        [DataMember]
        public string Bookmark { get; set; }
        [DataMember]
        public QueryCondition[] Conditions { get; set; }
        [DataMember]
        public Group[] Groups { get; set; }
        [DataMember]
        public SortProperty[] Sort { get; set; }
        [DataMember]
        public PropertyId[] PropertiesToGet { get; set; }
        [DataMember]
        public System.Guid[] AdditionalEntityIds { get; set; }

        #region IDataMemberTranslator Members

        /// <summary>
        /// Bookmark and AdditionalEntityIds are assigned directly, so the Guid array is shared with
        /// the source query rather than copied. The four contract arrays go through their element
        /// translators.
        /// </summary>
        public object ToService(object currencyobj)
        {
            Connect.Service.Contracts.Currency.Query q = currencyobj as Connect.Service.Contracts.Currency.Query;
            
            if (q != null)
            {
                return new Query()
                {
                    Bookmark = q.Bookmark
                    ,
                    AdditionalEntityIds = q.AdditionalEntityIds
                    ,
                    Conditions = DataMemberTranslator<QueryCondition>.Instance().ToServiceArray< QueryCondition>(q.Conditions)
                    ,
                    Groups = DataMemberTranslator<Group>.Instance().ToServiceArray<Group>(q.Groups)
                    ,
                    PropertiesToGet = DataMemberTranslator<PropertyId>.Instance().ToServiceArray<PropertyId>(q.PropertiesToGet)
                    ,
                    Sort = DataMemberTranslator<SortProperty>.Instance().ToServiceArray<SortProperty>(q.Sort)
                };
            }
            return null;
        }

        public object ToCurrency(object serviceobj)
        {
            Query q = serviceobj as Query;
            // The Currency query is created before the type check, but it is returned only when
            // the argument is a Query; otherwise the method returns null.
            Connect.Service.Contracts.Currency.Query c_q = new Connect.Service.Contracts.Currency.Query();
            if (q != null)
            {
                c_q.Bookmark = q.Bookmark;
                // The Guid array reference is shared with the 2012 query, not copied.
                c_q.AdditionalEntityIds = q.AdditionalEntityIds;
                c_q.Conditions = DataMemberTranslator<QueryCondition>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.QueryCondition>(q.Conditions);
                c_q.Groups = DataMemberTranslator<Group>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.Query.Group>(q.Groups);
                c_q.PropertiesToGet = DataMemberTranslator<PropertyId>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.PropertyId>(q.PropertiesToGet);
                c_q.Sort = DataMemberTranslator<SortProperty>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.Query.SortProperty>(q.Sort);
                return c_q;
            }

            return null;
        }
        #endregion
    }

    /// <summary>
    /// A search hit: an id, the provider of its properties, its property values, and a flag for
    /// whether all properties were returned.
    /// </summary>
    [DataContract(Name = "Entity", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class Entity : IDataMemberTranslator
    {
        #region Constructors
        public Entity() { }

        /// <summary>
        /// Clone makes a shallow copy of the array. Later changes to the caller's array do not
        /// affect this entity, but the Property objects themselves are shared.
        /// </summary>
        public Entity(System.Guid id, string propProviderId, Property[] props, bool allPropertiesReturned)
        {
            Id = id;
            PropertyProviderId = propProviderId;
            Properties = (Property[])props.Clone();
            AllPropertiesReturned = allPropertiesReturned;
        }
        #endregion

        #region Properties
        [DataMember]
        public System.Guid Id { get; set; }
        [DataMember]
        public string PropertyProviderId { get; set; }
        [DataMember]
        public Property[] Properties { get; set; }
        [DataMember]
        public bool AllPropertiesReturned { get; set; }
        #endregion

        #region IDataMemberTranslator Members

        /// <summary>
        /// Any argument that is not a Currency.Entity gives null.
        /// </summary>
        public object ToService(object currencyobj)
        {
            Connect.Service.Contracts.Currency.Entity e = currencyobj as Connect.Service.Contracts.Currency.Entity;
            if (e != null)
            {
                var filtered = new List<Property>();
                var classVal = string.Empty;

                foreach (Connect.Service.Contracts.Currency.Property p in e.Properties)
                {
                    if(p.Id == Shared.ResourcesAndLocale.Properties.SysProp_Class_PropertyMoniker)
                    {
                        classVal = p.Value.ToString();
                        filtered.Add(DataMemberTranslator<Property>.Instance().ToService<Property>(p));
                        continue;
                    }

                    //filter out subclass and application data as they are not used
                    if (p.Id == Shared.ResourcesAndLocale.Properties.SysProp_SubClass_PropertyMoniker || p.Id == Shared.ResourcesAndLocale.Properties.SysProp_ApplicationData_PropertyMoniker)
                        continue;

                    filtered.Add(DataMemberTranslator<Property>.Instance().ToService<Property>(p));
                }

                // The result is built from every entry of e.Properties, each converted by the
                // Property translator, and the constructor then clones that converted array.
                Entity ent = new Entity(e.Id, e.PropertyProviderId, DataMemberTranslator<Property>.Instance().ToServiceArray<Property>(e.Properties), e.AllPropertiesReturned);
                return ent;
            }
            return null;
        }

        /// <summary>
        /// Converts the properties first, then may add a subclass property derived from the file
        /// name. Any argument that is not an Entity gives null.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            Entity e = serviceobj as Entity;
            if (e != null)
            {
                Connect.Service.Contracts.Currency.Entity toret = new Connect.Service.Contracts.Currency.Entity(e.Id, e.PropertyProviderId, DataMemberTranslator<Property>.Instance().ToCurrencyArray<Connect.Service.Contracts.Currency.Property>(e.Properties), e.AllPropertiesReturned);
                
                // Both lookups match property ids ignoring case, and each takes the first match if
                // there are several.
                Connect.Service.Contracts.Currency.Property c_class = toret.Properties.FirstOrDefault(p => String.Compare(p.Id, Shared.ResourcesAndLocale.Properties.SysProp_Class_PropertyID, true) == 0);
                Connect.Service.Contracts.Currency.Property c_subclass = toret.Properties.FirstOrDefault(p => String.Compare(p.Id, Shared.ResourcesAndLocale.Properties.SysProp_SubClass_PropertyID, true) == 0);

                // The subclass is added only when a class property exists, no subclass property
                // exists, and the class value equals connect.filesystem.file ignoring case.
                if (c_class != null && c_subclass == null && string.Compare(c_class.Value.ToString(), "connect.filesystem.file", true) == 0)
                {
                    //its a file so maybe we missed the subclass
                    Connect.Service.Contracts.Currency.Property c_name = toret.Properties.FirstOrDefault(p => String.Compare(p.Id, Shared.ResourcesAndLocale.Properties.SysProp_Name_PropertyID, true) == 0);
                    if (c_name != null)
                    {
                        // FileInfo.Extension gives the final extension with its dot. For example,
                        // Plan.dwg gives .dwg, archive.tar.gz gives .gz, and a name with no
                        // extension gives an empty string, so no subclass is added.
                        string clsName = new System.IO.FileInfo(c_name.Value.ToString()).Extension;
                        if (!string.IsNullOrEmpty(clsName))
                        {
                            clsName = clsName.Replace(".", "");
                            // The derived subclass, such as dwg, is created as a system property
                            // using the subclass id and name constants.
                            c_subclass = new Connect.Service.Contracts.Currency.Property(Shared.ResourcesAndLocale.Properties.SysProp_SubClass_PropertyID, Shared.ResourcesAndLocale.Properties.SysProp_SubClass_PropertyName, clsName, true);

                            // Arrays cannot grow, so the properties are copied to a list, the new
                            // property is appended last, and the array is replaced.
                            var prop_list = toret.Properties.ToList();
                            prop_list.Add(c_subclass);

                            toret.Properties = prop_list.ToArray();
                        }
                    }
                }

                return toret;
            }
            return null;
        }
        #endregion
    }

    /// <summary>
    /// A named property value with a moniker and a system flag. Values of some properties are
    /// translated through a shared static table.
    /// </summary>
    [DataContract(Name = "Property", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class Property : IDataMemberTranslator
    {
        /// <summary>
        /// The table is keyed by property name. Each entry pairs a Currency-side value (first) with
        /// its 2012-side value (second).
        /// </summary>
        private static Dictionary<string, BiDirectionalDictionary<object, object>> m_valueMappings = null;

        /// <summary>
        /// Runs once, before Property is first used. It creates only the subclass-name entry, so
        /// only that property name has its values rewritten. The outer Dictionary uses default
        /// string comparison, so names must match that key exactly, including case.
        /// </summary>
        static Property()
        {
            Property.m_valueMappings = new Dictionary<string, BiDirectionalDictionary<object, object>>();
            Property.m_valueMappings.Add(Shared.ResourcesAndLocale.Properties.SysProp_SubClass_PropertyName, new BiDirectionalDictionary<object,object>());
            foreach(string current_key_1 in EntityClassConversionConstants.CurrentFileElementSubClassNamesBy2012SubClassName.Keys)
            {
                // The loop walks the 2012 subclass names and stores each current name as first and
                // its 2012 name as second. ToService looks up by first and ToCurrency looks up by
                // second.
                Property.m_valueMappings[Shared.ResourcesAndLocale.Properties.SysProp_SubClass_PropertyName].TryAdd(EntityClassConversionConstants.CurrentFileElementSubClassNamesBy2012SubClassName[current_key_1], current_key_1);                
            }
        }

        #region Constructors
        public Property() { }

        public Property(string moniker, string name, object val, bool isSystem)
        {
            Moniker = moniker;
            Name = name;
            Value = val;
            IsSystem = isSystem;
        }

        #endregion
#region Properties
        [DataMember]
        public object Value { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Moniker { get; set; }
        [DataMember]
        public bool IsSystem { get; set; }
        #endregion
#region IDataMemberTranslator Members
        /// <summary>
        /// Rewrites one system property into a non-system handle property, maps subclass values,
        /// and shortens the moniker. Any argument that is not a Currency.Property gives null.
        /// </summary>
        public object ToService(object currencyobj)
        {
            Connect.Service.Contracts.Currency.Property p = currencyobj as Connect.Service.Contracts.Currency.Property;
            if (p != null)
            {
                string propname;
                string propmoniker = p.Id;
                object propval;
                bool system_property = p.IsSystem;
                // A system property with id applicationdata@system and name ApplicationData (both
                // compared ignoring case) becomes the non-system AcDbHandle property with a fixed
                // moniker. Its value then passes unchanged, because AcDbHandle has no entry in the
                // mapping table.
                if(String.Compare(p.Id, "applicationdata@system", true) == 0 && String.Compare(p.Name, "ApplicationData", true) == 0 && p.IsSystem)
                {
                    propname = "AcDbHandle";
                    propmoniker = "AcDbHandle!{4C3C67C3-77A1-43A7-9FC5-20F65324C33F}!int";
                    system_property = false;
                }
                else
                {
                    propname = p.Name;
                    propmoniker = p.Id;
                    // A null id becomes an empty string, so the IndexOf call below does not run on
                    // null.
                    if(propmoniker == null)
                    {
                        propmoniker = string.Empty;
                    }
                }
                // A value found in the table is replaced by its 2012 counterpart. Values of other
                // property names, and values missing from the table, are kept as they are.
                if(Property.m_valueMappings.ContainsKey(propname))
                {
                    if(!Property.m_valueMappings[propname].TryGetByFirst(p.Value, out propval))
                    {
                        propval = p.Value;
                    }
                }
                else
                {
                    propval = p.Value;
                }
                // Drops the first @ and everything after it. For example, width@acad becomes
                // width, while @acad is kept whole because its index is 0, not greater than 0.
                // Strings without @ return -1 and are also kept.
                int index = propmoniker.IndexOf("@");
                if (index > 0)
                {
                    propmoniker = propmoniker.Substring(0, index);
                }
                Property ret = new Property(propmoniker, propname, propval, system_property);
                return ret;
            }
            return null;
        }
        /// <summary>
        /// Reverses ToService: restores the application-data property, maps subclass values back,
        /// and rebuilds a full property id. Any argument that is not a Property gives null.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            Property p = serviceobj as Property;
            if (p != null)
            {
                string propname = string.Empty;
                string propmoniker = string.Empty;
                string propid = string.Empty;
                object propval;
                bool isystem = false;
                // Matches only the exact fixed moniker (ignoring case) with name AcDbHandle on a
                // non-system property, which is what ToService produces for application data.
                if(String.Compare(p.Moniker, "AcDbHandle!{4C3C67C3-77A1-43A7-9FC5-20F65324C33F}!int", true) == 0 && String.Compare(p.Name, "AcDbHandle", true) == 0 && !p.IsSystem)
                {
                    // Name and moniker both become ApplicationData. The value is copied without a
                    // table lookup, and the property is marked system again.
                    propmoniker = (propname = "ApplicationData");
                    propval = p.Value;
                    isystem = true;
                }
                else
                {
                    isystem = p.IsSystem;
                    propname = p.Name;
                    propmoniker = p.Moniker;
                    // Here the lookup goes by the 2012-side value (second) and yields the
                    // Currency-side value. Unmatched values pass through.
                    if (Property.m_valueMappings.ContainsKey(propname))
                    {
                        if (!Property.m_valueMappings[propname].TryGetBySecond(p.Value, out propval))
                        {
                            propval = p.Value;
                        }
                    }
                    else
                    {
                        propval = p.Value;
                    }
                }

                // The provider suffix removed in ToService is not carried over. The id is rebuilt
                // from the system provider when isystem is set, and from the ACAD provider
                // otherwise. A null or empty moniker leaves the id as the empty string.
                if(!string.IsNullOrEmpty(propmoniker)) 
                {
                    propid = Connect.Shared.ResourcesAndLocale.Properties.CreatePropertyDefId(isystem ? Connect.Shared.ResourcesAndLocale.Providers.SYSTEM_PROPERTY_PROVIDER_ID : Connect.Shared.ResourcesAndLocale.Providers.ACAD_PROPERTY_PROVIDER_ID, propmoniker);
                }

                Connect.Service.Contracts.Currency.Property ret = new Connect.Service.Contracts.Currency.Property(propid, propname, propval, isystem);
                return ret;
            }
            return null;
        }
#endregion
    }

    /// <summary>
    /// Identifies a property by provider id and moniker.
    /// </summary>
    [DataContract(Name = "PropertyId", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class PropertyId : IDataMemberTranslator
    {
        #region Constructors
        public PropertyId() { }

        public PropertyId(string providerId, string moniker)
        {
            ProviderId = providerId;
            Moniker = moniker;
        }
        #endregion

        #region Properties
        [DataMember]
        public string ProviderId { get; set; }
        [DataMember]
        public string Moniker { get; set; }
        #endregion

		/// <summary>
		/// Joins the moniker and provider with @, so moniker width and provider acad give
		/// width@acad. C# concatenation treats null parts as empty, so two null parts give just @.
		/// </summary>
		public string Key
		{
			get
			{
				return Moniker + "@" + ProviderId;
			}
		}
		#region IDataMemberTranslator Members

		/// <summary>
		/// Copies both strings into a new PropertyId. Any argument that is not a Currency
		/// PropertyId gives null.
		/// </summary>
		public object ToService(object currencyobj)
        {
            Connect.Service.Contracts.Currency.PropertyId pid = currencyobj as Connect.Service.Contracts.Currency.PropertyId;
            if (pid != null)
            {
                return new PropertyId(pid.ProviderId, pid.Moniker);
            }
            return null;
        }

        public object ToCurrency(object serviceobj)
        {
            PropertyId pid = serviceobj as PropertyId;
            if (pid != null)
            {
                return new Connect.Service.Contracts.Currency.PropertyId(pid.ProviderId, pid.Moniker);
            }
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Wraps a single path string, which is copied unchanged in both directions.
    /// </summary>
    [DataContract(Name = "Folder", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class Folder : IDataMemberTranslator
    {
        #region Constructors
        public Folder() { }

        public Folder(string path)
        {
            Path = path;
        }
        #endregion

        #region Properties
        [DataMember]
        public string Path { get; set; }
        #endregion

        #region IDataMemberTranslator Members

        public object ToService(object currencyobj)
        {
            Connect.Service.Contracts.Currency.Folder cf = currencyobj as Connect.Service.Contracts.Currency.Folder;
            if (cf != null)
            {
                return new Folder(cf.Path);
            }
            return null;
        }

        public object ToCurrency(object serviceobj)
        {
            Folder sf = serviceobj as Folder;
            if (sf != null)
            {
                return new Connect.Service.Contracts.Currency.Folder(sf.Path);
            }
            return null;
        }
        #endregion
    }

    [DataContract(Name = "Resource", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class Resource : IDataMemberTranslator
    {
        #region Constructors
        public Resource() { }

        public Resource(Uri location)
        {
            Location = location;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Location has no DataMember attribute, so the data contract serializer skips it. It is
        /// carried only through the constructor and the translators below.
        /// </summary>
        public Uri Location { get; set; }
        #endregion

        #region IDataMemberTranslator Members

        public object ToService(object currencyobj)
        {
            Connect.Service.Contracts.Currency.Resource csr = currencyobj as Connect.Service.Contracts.Currency.Resource;
            if (csr != null)
            {
                return new Resource(csr.Location);
            }
            return null;
        }

        public object ToCurrency(object serviceobj)
        {
            Resource sr = serviceobj as Resource;
            if (sr != null)
            {
                return new Connect.Service.Contracts.Currency.Resource(sr.Location);
            }
            return null;
        }
        #endregion
    }

    /// <summary>
    /// The five members are copied one by one in both directions. Any other argument type gives
    /// null.
    /// </summary>
    [DataContract(Name = "ManagedLocation", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class ManagedLocation : IDataMemberTranslator
    {
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string NetworkPath { get; set; }
        [DataMember]
        public string Mapping { get; set; }
        [DataMember]
        public string LocalPath { get; set; }
        [DataMember]
        public Guid Id { get; set; }

        #region IDataMemberTranslator Members

        public object ToService(object currencyobj)
        {
            Connect.Service.Contracts.Currency.ManagedLocation csml = currencyobj as Connect.Service.Contracts.Currency.ManagedLocation;
            if (csml != null)
            {
                return new ManagedLocation() { Description = csml.Description, NetworkPath = csml.NetworkPath, Mapping = csml.Mapping, LocalPath = csml.LocalPath, Id = csml.Id };
            }
            return null;
        }

        public object ToCurrency(object serviceobj)
        {
            ManagedLocation sml = serviceobj as ManagedLocation;
            if (sml != null)
            {
                return new Connect.Service.Contracts.Currency.ManagedLocation() { Description = sml.Description, NetworkPath = sml.NetworkPath, Mapping = sml.Mapping, LocalPath = sml.LocalPath, Id = sml.Id };
            }
            return null;
        }
        #endregion
    }

    /// <summary>
    /// A 2012 class description that is converted only toward Currency. Its folder and file names
    /// map to prebuilt classes, and the file element class gets its subclasses rebuilt.
    /// </summary>
    [DataContract(Name = "EntityClass", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class EntityClass : IDataMemberTranslator
    {
        [DataMember]
        public string EntityClassName { get; set; }
        [DataMember]
        public string[] SubClasses { get; set; }
        [DataMember]
        public string PropertyProvider { get; set; }
        #region IDataMemberTranslator Members

        /// <summary>
        /// Only the 2012-to-current direction exists, so this always throws.
        /// </summary>
        public object ToService(object currencyobj)
        {
            throw new NotImplementedException("Should never have to convert current currency EntityClass to 2012 object version");
        }

        /// <summary>
        /// Class names are compared with ==, so they must match the constants exactly, including
        /// case. A name that matches none of the three constants, or an argument that is not an
        /// EntityClass, gives null.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            EntityClass e = serviceobj as EntityClass;
            if (e != null)
            {               
                if (e.EntityClassName == EntityClassConversionConstants.CLASSNAME_FOLDER)
                {
                    return EntityClassConversionConstants.ENTITYCLASS_2013_FOLDER;
                }
                if (e.EntityClassName == EntityClassConversionConstants.CLASSNAME_FILE)
                {
                    return EntityClassConversionConstants.ENTITYCLASS_2013_FILE;
                }
                // The file element class is built new, with its system name and a friendly name
                // taken from resources.
                if (e.EntityClassName == EntityClassConversionConstants.CLASSNAME_FILEELEMENT)
                {
                    Connect.Service.Contracts.Currency.EntityClass current = new Connect.Service.Contracts.Currency.EntityClass()
                    {
                        SystemName = EntityClassConversionConstants.CLASSNAME_FILEELEMENT
                        ,
                        FriendlyName = Resources.FileElement
                    };
                    var fe_subclasses = new System.Collections.Generic.List<Connect.Service.Contracts.Currency.SubEntityClass>();
                       
                    // Each 2012 subclass name is lowercased before lookup. Names not in the table
                    // are dropped silently, and a null SubClasses array gives an empty result.
                    if (e.SubClasses != null)
                    {
                        foreach (var old_subclass in e.SubClasses)
                        {
                            if (EntityClassConversionConstants.CurrentFileElementSubEntityClassesBy2012SubClassName.ContainsKey(old_subclass.ToLower()))
                            {
                                fe_subclasses.Add(EntityClassConversionConstants.CurrentFileElementSubEntityClassesBy2012SubClassName[old_subclass.ToLower()]);
                            }
                        }
                    }
                    // SubClasses is always set, even if it is empty.
                    current.SubClasses = fe_subclasses.ToArray();
                    return current;
                }
            }
            // This null is returned for unrecognised class names as well as for arguments that are
            // not EntityClass objects.
            return null;
        }
        #endregion
    }
}

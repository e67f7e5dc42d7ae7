using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;

namespace Connect.Service.Contracts.Currency
{
  //
  // ===================================
  // Search types
  // ===================================
  //

  /// <summary>
  /// Returns the result of a service "search"
  /// <!-- same as R2012 -->
  /// </summary>
  public class SearchResults
  {
    public SearchResults(long total, long numresults, Entity[] ents, string bookmark)
    {
      // TotalResults counts every match, not just the returned page. For example, 250 matches
      // returned 50 at a time give total 250 and numresults 50 on each page.
      TotalResults = total;
      // NumResults is taken from the argument, not from ents.Length, so the caller keeps the count
      // and the array in step. Nothing here rejects a null ents with a nonzero count.
      NumResults = numresults;
      // The array is kept by reference, not copied, so later changes the caller makes to it show
      // through this object.
      Results = ents;
      // A caller sends this value back in Query.Bookmark to ask for the next page. ProviderId and
      // AdditionalEntityResults are not set by this constructor, so they stay Guid.Empty and null
      // until assigned.
      Bookmark = bookmark;
    }

    /// <summary>
    /// Gets/Sets the bookmark generated as a result of a "Search"
    /// </summary>
    public string Bookmark { get; set; }

    /// <summary>
    /// Gets/Sets the Total results we could possibly return
    /// </summary>
    public long TotalResults { get; set; }

    /// <summary>
    /// Gets the Number of results actually returned
    /// </summary>
    public long NumResults { get; set; }

    /// <summary>
    /// Gets/Sets array of entities
    /// </summary>
    public Entity[] Results { get; set; }

    /// <summary>
    /// Gets/Sets the ID of the content source (defined on the server) that provided these results.
    /// </summary>
    public Guid ProviderId { get; set; }

    /// <summary>
    /// Gets/Sets additional results that need to be included in the search result (not nested in the results, but included in
    /// addition to the search result, e.g. includes all the entities on the 'follow' condition which otherwise would not be aggregated
    /// in any fashion.
    /// </summary>
    public Entity[] AdditionalEntityResults { get; set; }
  }

  /// <summary>
  /// QueryCondition is a specific condition to include in a query.  In addition to which property to query against,
  /// the operator, we also enable the UI to specify how this condition needs to be interpreted in as far as 'must', 'may' and 'must not'
  /// </summary>
  /// <!-- same as R2012 -->
  public class QueryCondition
  {
    /// <summary>
    /// Defines the kind of operator that the condition is to use
    /// </summary>
    public enum OperatorType
    {
      /// <summary>
      /// Matches any non-blank value
      /// </summary>
      Has,
      /// <summary>
      /// Translates to "is equal to" for doing searches.
      /// </summary>
      EQ,
      /// <summary>
      /// Translates to "greater than" for doing searches.
      /// </summary>
      GT,
      /// <summary>
      /// Translates to "greater than or equal to" for doing searches.
      /// </summary>
      GTEQ,
      /// <summary>
      /// Translates to "less than" for doing searches.
      /// </summary>
      LT,
      /// <summary>
      /// Translates to "less than or equal to" for doing searches.
      /// </summary>
      LTEQ,
      /// <summary>
      /// Translates to "not equal to" for doing searches.
      /// </summary>
      NE
    }

    /// <summary>
    /// Defines how this search condition needs to be taken when searching:
    /// 1. 'May' results in improving the match ranking of any things that include the condition
    /// 2. "Must' results in only returning results that include the condition.
    /// 3. "MustNot' results in only returning results that have no matches for the condition.
    /// </summary>
    /// <remarks>For all options, if multiple 'groups' are specified in the same query, we OR the group terms together.</remarks>
    public enum RuleType
    {
      /// <summary>
      /// Specifies that the condition is optional, and alters the relevance of the query
      /// </summary>
      May,
      /// <summary>
      /// Specifies that the condition must be true
      /// </summary>
      Must,
      /// <summary>
      /// Specifies that the condition must not be true
      /// </summary>
      MustNot
    }

    /// <summary>
    /// Which Property this is filtering against.
    /// </summary>
    public Property Property { get; set; }

    /// <summary>
    /// What type of operator to apply to the query
    /// </summary>
    public OperatorType Operator { get; set; }

    /// <summary>
    /// Gets/sets the RuleType controlling how this condition is interpreted
    /// </summary>
    public RuleType Rule { get; set; }
  }
  /// <summary>
  /// A Query is an object that encompasses all of the search criteria supplied to the server
  /// by the client.  A Query object can be passed back to the server to get additional
  /// results when multiple pages are being viewed
  /// </summary>
  /// <!-- backwards compat -->
  public class Query
  {
    /// <summary>
    /// Defines a query "group" that may be used when constructing a query
    /// </summary>
    public class Group
    {
      /// <summary>
      /// Defines how a group should be interpreted when creating a query.
      /// </summary>
      public enum RuleType
      {
        /// <summary>
        /// Any of the terms in the query MAY match for the item to be included in the search results
        /// </summary>
        May,
        /// <summary>
        /// ALL of the terms in the query MUST match for the item to be included in the search results
        /// </summary>
        Must,
        /// <summary>
        /// NONE of the terms in the query MUST match for the item to be included in the search results
        /// </summary>
        MustNot
      };

      /// <summary>
      /// Gets/sets a list (possibly null) of QueryCondition objects that must be used for this
      /// query group : all are ANDed together to produce the result for a group.
      /// </summary>
      public QueryCondition[] Conditions { get; set; }
      /// <summary>
      /// Gets/sets a list (possibly null) of nested groups that must be used for this
      /// query group.  All are ANDed together to produce the result for a group.
      /// </summary>
      public Group[] Groups { get; set; }
      /// <summary>
      /// Defines how this group should be interpreted when querying.
      /// </summary>
      public RuleType Rule { get; set; }
    }

    /// <summary>
    /// Property used when defining the sort terms we wish to use.
    /// </summary>
    public class SortProperty
    {
      /// <summary>
      /// Specifies the direction of the sort
      /// </summary>
      public enum DirectionType
      {
        /// <summary>
        /// Sort from low value to high value
        /// </summary>
        Ascending,
        /// <summary>
        /// Sort from high value to low value
        /// </summary>
        Descending
      }

      /// <summary>
      /// Gets/sets the name that specifies which property to sort on.
      /// </summary>
      public string Name { get; set; }
      /// <summary>
      /// Gets/sets the direction to sort (ascending or descending)/
      /// </summary>
      public DirectionType Direction { get; set; }
    }
    /// <summary>
    /// Gets/sets the Bookmark object to use when calling the server.  Typically null when doing an
    /// initial query, then set to the received bookmark when doing a subsequent query for more
    /// results
    /// </summary>
    public string Bookmark { get; set; }
    /// <summary>
    /// Gets/sets the list of query conditions that must be applied to the search and sort that query.
    /// This property may be null, in which case no conditions will be applied.
    /// </summary>
    public QueryCondition[] Conditions { get; set; }
    /// <summary>
    /// Gets/sets a list (possibly null) of query groups that together define the terms to use
    /// for returning results from the server.   If both conditions and groups are defined,
    /// the server will first evaluate the (possibly null) list of conditions, then and together
    /// the results with the results of any (possibly null) query groups.
    /// </summary>
    public Group[] Groups { get; set; }
    /// <summary>
    /// Gets/sets a list oEf properties to sort on during the query, and determine
    /// the direction for each such sort.  This property may be null.
    /// </summary>
    public SortProperty[] Sort { get; set; }
    /// <summary>
    /// Gets/sets a list of properties that should be filled in on each entity in the search results.
    /// </summary>
    public PropertyId[] PropertiesToGet { get; set; } // added 2013
    /// <summary>
    /// Gets/sets a list of additional entity IDs that should be included with the search results. The entities are not included
    /// in the result set, but in addition to the result set.
    /// </summary>
    public Guid[] AdditionalEntityIds { get; set; } // added 2013
  }

  /// <summary>
  /// A Condition is a specific set of terms that must be matched when returning results from a query
  /// </summary>
  /// <remarks>This object encapsulated the content for an individual "Group"
  /// while the Query object encompasses all groups as well as sorting information
  /// to use when returning results.
  /// </remarks>
  /// <!-- backwards compat -->
  public class Group
  {
    /// <summary>
    /// Defines how a group should be interpreted when creating a query.
    /// </summary>
    public enum RuleType
    {
      /// <summary>
      /// Any of the terms in the query MAY match for the item to be included in the search results
      /// </summary>
      May,
      /// <summary>
      /// ALL of the terms in the query MUST match for the item to be included in the search results
      /// </summary>
      Must,
      /// <summary>
      /// NONE of the terms in the query MUST match for the item to be included in the search results
      /// </summary>
      MustNot
    };

    /// <summary>
    /// Gets/sets a list (possibly null) of QueryCondition objects that must be used for this
    /// query group : all are ANDed together to produce the result for a group.
    /// </summary>
    public QueryCondition[] Conditions { get; set; }
    /// <summary>
    /// Gets/sets a list (possibly null) of nested groups that must be used for this
    /// query group.  All are ANDed together to produce the result for a group.
    /// </summary>
    public Group[] Groups { get; set; }
    /// <summary>
    /// Defines how this group should be interpreted when querying.
    /// </summary>
    public RuleType Rule { get; set; }
  }

  //
  // ===================================
  // Entity and property id/value types
  // ===================================
  //

  /// <summary>
  /// Represents a file stored in Vault or Productstream (or any Content Provider on the server)
  /// The 'entity' wraps the PDM id of the data returned by the service, and includes any/all PDM properties for this object.
  /// <!-- same as R2012 -->
  /// </summary>
  public class Entity
  {
    /// <summary>
    /// Constructs an entity {
    /// </summary>
    /// <param name="id">ID Of the property</param>
    /// <param name="propProviderId">Property Provider details</param>
    /// <param name="props">Properties to use</param>
    /// <param name="allPropertiesReturned">Specifies if all properties have been returned</param>
    public Entity(Guid id, string propProviderId, Property[] props, bool allPropertiesReturned)
    {
      Id = id;
      PropertyProviderId = propProviderId;
      // Array.Clone makes a shallow copy. Later changes to the caller's array do not reach this
      // entity, but both arrays hold the same Property objects, so editing one of them shows
      // through both. A null props array throws here, so a caller with no properties passes an
      // empty array. Assigning the Properties setter afterwards stores that array as given,
      // without this copy.
      Properties = (Property[])props.Clone();
      // When this is false, some requested properties are simply absent from Properties, so a
      // missing entry means "not available" rather than an empty value.
      AllPropertiesReturned = allPropertiesReturned;
    }

    /// <summary>
    /// Gets the unique ID of the item as returned from the server
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Gets the ID of the content-provider on the server that provided properties for this item.
    /// </summary>
    public string PropertyProviderId { get; set; }

    /// <summary>
    /// Gets/Sets properties for this item.  Properties are the THE means BY which data is returned from the server for
    /// content objects.  Properties may either be 'simple' (name/value pairs) or may be objects which themselves
    /// contain properties.
    /// </summary>
    public Property[] Properties { get; set; }

    /// <summary>
    /// Gets/Sets whether all properties requested for the item have been returned. This value will be false
    /// if requested properties are not available in the server mirror.
    /// </summary>
    public bool AllPropertiesReturned { get; set; }
  }

  /// <summary>
  /// Property is returned form the server supplies the name of the property (the string
  /// name of the 'property' in the vault server, the received native type from the PDM source,
  /// and a readable property value, if each of which may be used appropriately by the client.
  /// </summary>
  /// <!-- same as R2012 -->
  [DebuggerDisplay("Id='{Id}' Name='{Name}' Value={Value} IsSystem={IsSystem}")]
  public class Property
  {
    /// <summary>
    /// Leaves Id, Name and Value null and IsSystem false, so a Property can be built by setting
    /// members one at a time.
    /// </summary>
    public Property() { }
    /// <summary>
    /// Default constructor to initialize the name and value
    /// </summary>
    /// <param name="id">The property Id</param>
    /// <param name="name">The property name</param>
    /// <param name="val">The value of the property</param>
    /// <param name="isSystem">Is a system/non-user-editable</param>
    public Property(string id, string name, object val, bool isSystem)
    {
      Id = id;
      Name = name;
      // Value is kept as the object passed in, with no conversion, so its runtime type is whatever
      // the caller supplied and it may be null.
      Value = val;
      IsSystem = isSystem;
    }

    /// <summary>
    /// Returned property value converted to a readable type.
    /// </summary>
    public object Value { get; set; }

    /// <summary>
    /// The name of the returned property
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets/Sets the Id (as a string) for the actual native property on the server
    /// that was used to generate this Property object.
    /// </summary>
    public string Id { get; set; }

    /// <summary>
    /// Gets whether this is a system or user-editable property
    /// </summary>
    public bool IsSystem { get; set; }
  }

  /// <summary>
  /// ProperyId is a way for the client to specify a 'moniker' as well as which
  /// provider (on the server) actually owns this moniker, and can marshal the
  /// understanding of the moniker down to the native PDM for processing.
  /// </summary>
  /// <remarks>We may reserve several 'well-known' names (i.e partno should be a moniker usable
  /// to obtain the part number for a given item in any PDM that supports this.
  /// </remarks>
  /// <!-- Backwards compat -->
  public class PropertyId
  {
    /// <summary>
    /// Constructs property Id object
    /// </summary>
    public PropertyId() { }
    /// <summary>
    /// Parameterized constructor to initialize providerId and the moniker
    /// </summary>
    /// <param name="providerId">Implemented content provider which can fulfill this request</param>
    /// <param name="moniker">The moniker name for the values to be fetched</param>
    public PropertyId(string providerId, string moniker)
    {
      // Neither argument is checked. Key joins them as Moniker + "@" + ProviderId, so moniker
      // "partno" with provider "vault" gives the key "partno@vault". A null part is treated as
      // empty text, so a null moniker gives "@vault".
      ProviderId = providerId;
      Moniker = moniker;
    }

    /// <summary>
    /// Gets/Sets the Id of the content provider that can fulfill this request
    /// </summary>
    public string ProviderId { get; set; }

    /// <summary>
    /// Gets/Sets the moniker name for the desired value to be returned.
    /// </summary>
    public string Moniker { get; set; }

    /// <summary>
    /// Gets the 'hash key' used to lookup the moniker within the returned list of results
    /// </summary>
    public string Key { get { return Moniker + "@" + ProviderId; } }
  }

  //
  // ====================================
  // Folder path and ref types
  // ====================================
  //

  /// <summary>
  /// A folder where one must create or discover objects
  /// <!-- same as R2012 -->
  /// </summary>
  public class Folder
  {
    /// <summary>
    /// Create a new Folder object with a newly initialized path
    /// </summary>
    /// <param name="path">The new folder path</param>
    public Folder(string path)
    {
      // The path is stored as given, with no checks or normalization, so null or an empty string
      // is accepted.
      Path = path;
    }

    /// <summary>
    /// Gets/Sets a path into the folder hierarchy managed by the content service.Uri
    /// </summary>
    public string Path { get; set; }
  }

  /// <summary>
  /// A Resource is a bundle of bytes or octets and an application defined or well
  /// known type or content type.
  /// <!-- same as R2012 -->
  /// </summary>
  public class Resource
  {

    /// <summary>
    /// Create a resource provide the Uri to the location of the resource
    /// </summary>
    /// <param name="location">An octet Uri that is only understood by acs.exe</param>
    public Resource(Uri location)
    {
      // The Uri is stored as given and null is accepted; nothing here tries to resolve or check
      // it.
      Location = location;
    }

    /// <summary>
    /// A non-dereferenceable Uri that the acs.exe backing the content service knowns how to retrieve
    /// </summary>
    public Uri Location { get; set; }
  }

  //
  // ====================================
  // Location types
  // ====================================
  //

  /// <summary>
  /// Represents one of the locations being managed by the target content service
  /// <!-- same as R2012 -->
  /// </summary>
  public class ManagedLocation
  {
    /// <summary>
    /// Gets/sets a string description for the location being managed
    /// </summary>
    public string Description { get; set; }
    /// <summary>
    /// Gets/sets a UNC path for the location being managed
    /// </summary>
    public string NetworkPath { get; set; }
    /// <summary>
    /// The mapping destination for a shared directory.  
    /// </summary>
    /// <remarks>
    /// This parameter is obsolete as of release 2011.  It is still provided to
    /// avoid breaking client applications authored for the 2010 release.  New
    /// applications should not use this.
    /// </remarks>
    public string Mapping { get; set; }

    /// <summary>
    /// Gets the local path (only valid from within the content service itself)
    /// </summary>
    /// <remarks>
    /// For ACS.Exe internal consumption only
    /// </remarks>
    public string LocalPath { get; set; }

    /// <summary>
    /// Gets/Sets the GUID managed by the content service.  The GUID is only valid for this
    /// instance of a content service.
    /// </summary>
    public Guid Id { get; set; }
  }

  //
  // ====================================
  // Class information
  // ====================================
  //

  /// <summary>
  /// EntityClass represents information about a particular TYPE of data as abstracted from multiple PDM sources.
  /// EntityClasses are not revision specific, serial number, nor iteration specific and a file (or other entity type)
  /// will be in the same class (Part, Assembly, Drawing) across all version and iterations of Vault and and all versions and
  /// generations of ProductStream
  /// </summary>
  /// <remarks>
  /// This class will be provided by/through the older attribute-based stub and will be used so that
  /// older applications can continue to function.
  /// </remarks>
  /// <!-- no longer suported.  Added in R2014 to support current attribute schema model. -->
  [DebuggerDisplay("SystemName='{SystemName}' FriendlyName={FriendlyName}")]
  public class EntityClass
  {
    /// <summary>
    /// All three members start as null. SubClasses stays null rather than empty until assigned, so
    /// readers check it before iterating.
    /// </summary>
    public string SystemName { get; set; }
    public string FriendlyName { get; set; }
    public SubEntityClass[] SubClasses { get; set; }
  }

  /// <summary>
  /// SubEntityClass represents information about a particular TYPE of data as abstracted from multiple PDM sources.
  /// EntityClasses are not revision specific, serial number, nor iteration specific and a file (or other EntityClass type)
  /// will be in the same class (Part, Assembly, Drawing) but unlike EntityClass, subclasses are in different instances of a
  /// client API object, e.g. File, AcdbObject, etc.
  /// </summary>
  /// <!-- same as R2014-->
  [DebuggerDisplay("SystemName='{SystemName}' FriendlyName={FriendlyName}")]
    public class SubEntityClass
    {
      /// <summary>
      /// Gets/sets the name of the entity class. This must the name given in the iproperties.xml file for a subclass.
      /// </summary>
      public string SystemName { get; set; }
      /// <summary>
      /// Gets/sets the displayable name (english) for the class.
      /// </summary>
      public string FriendlyName { get; set; }
      /// <summary>
      /// Gets/sets the category name.
      /// </summary>
      public string Category { get; set; }
      /// <summary>
      /// Gets/sets the whether this subclass represents a container.
      /// </summary>
      public bool IsContainer { get; set; }
      /// <summary>
      /// The icon to use for an folder object, if IsContainer is true.
      /// </summary>
      public Bitmap[] Icons { get; set; }
    }

    //
    // ====================================
    // Status monitoring
    // ====================================
    //

    /// <summary>
    /// One named value of the server-wide status monitoring
    /// </summary>
    public class Statistic
    {
      /// <summary>
      /// Gets/sets the name of the statistic
      /// </summary>
      public string Name { get; set; }
      /// <summary>
      /// Gets/sets the value of the statistic
      /// </summary>
      public object Value { get; set; }
    }

    /// <summary>
    /// Represents server-wide status monitoring
    /// <!-- same as R2012 -->
    /// </summary>
    public class Statistics
    {
      /// <summary>
      /// Initialize the Statistics object
      /// </summary>
      /// <param name="stats">Array of statistics</param>
      /// <param name="queuedJobsSearchResult">Queued Jobs search result</param>
      /// <param name="currentProcessingEntity">Currently processing entity</param>
      /// <param name="folderFound">Folder Found</param>
      public Statistics(Statistic[] stats, SearchResults queuedJobsSearchResult, CurrentProcessingEntity currentProcessingEntity, bool folderFound)
      {
        // The setters are private, so after construction only this constructor has filled these
        // members. The arrays and objects are kept by reference, not copied, so later changes the
        // caller makes to their contents still show here.
        StatisticsList = stats;
        QueuedJobsSearchResult = queuedJobsSearchResult;
        CurrentProcessingEntity = currentProcessingEntity;
        FolderFound = folderFound;
      }

      /// <summary>
      /// Gets the list of content source statistics
      /// </summary>
      public Statistic[] StatisticsList { get; private set; }
      /// <summary>
      /// Gets the search result of the queued jobs being processed in the content service
      /// </summary>
      public SearchResults QueuedJobsSearchResult { get; private set; }
      /// <summary>
      /// Gets the an information of the entity that the engine is currently processing
      /// </summary>
      public CurrentProcessingEntity CurrentProcessingEntity { get; private set; }
      /// <summary>
      /// Gets if the content source name found in the engine log.
      /// </summary>
      public bool FolderFound { get; private set; }
    }

    // 
    // =====================================
    // Content Source Information
    // =====================================
    //

    /// <summary>
    /// Content Source contains info of each content source of the content engine
    /// <!-- has additional attributes for current/latest jobs in 2014 -->
    /// </summary>
    public class ContentSource
    {
      /// <summary>
      /// Name of the content source
      /// </summary>
      public string Name { get; set; }
      /// <summary>
      /// Name of the machine (content source server) where the content source is installed
      /// </summary>
      public string MachineName { get; set; }
      /// <summary>
      /// Gets/Sets name of the network where the serve resides
      /// </summary>
      public string NetworkName { get; set; }
      /// <summary>
      /// Gets/Sets if the remote admin is enabled
      /// </summary>
      public bool RemoteAdminAccess { get; set; }
      /// <summary>
      /// Gets/Sets name of the log file path
      /// </summary>
      public string LogFilePath { get; set; }

      /// <summary>
      /// Gets/Sets array of managed locations for the current content source
      /// </summary>
      public ManagedLocation[] ManageLocations { get; set; }
      /// <summary>
      /// Gets/Sets array of file extensions the content source supports
      /// </summary>
      public string[] FileExtensions { get; set; }
      /// <summary>
      /// Gets/Sets array of names of search properties.  Properties in this list
      /// are used in a 'basic' search.
      /// </summary>
      public string[] BasicSearchProperties { get; set; }
      /// <summary>
      /// Gets/Sets the location where the content source's Vault Image is stored
      /// </summary>
      public string ImageStoreLocation { get; set; }

    }

    /// <summary>
    /// // Gets/Set the information of the entity that the engine is currently processing
    /// </summary>
    public class CurrentProcessingEntity
    {
      /// <summary>
      /// Gets/Sets the id of the entity
      /// </summary>
      public Guid Id { get; set; }
      /// <summary>
      /// Gets/Sets the entity class name
      /// </summary>
      public string EntityClassName { get; set; }
      /// <summary>
      /// Gets/Sets the path of the entity
      /// </summary>
      public string Path { get; set; }
      /// <summary>
      /// Gets/Sets process state
      /// </summary>
      public ProcessState ProcessState { get; set; }
      /// <summary>
      /// Gets/Sets the count of objects
      /// </summary>
      public long DeepObjectCount { get; set; }
    }

    //
    // ====================================
    // File Type Extraction Settings
    // <!-- renamed in R2015 from SEttings-->
    public class FileTypeExtractionSettings
    {
      /// <summary>
      /// Gets/Sets the file extension
      /// </summary>
      public string FileExtension { get; set; }
      /// <summary>
      /// Gets/Sets the friendly name of the extension
      /// </summary>
      public string FriendlyName { get; set; }
      /// <summary>
      /// Represents the indexing capability status
      /// </summary>
      public enum IndexingCapabilityStatus
      {
        /// <summary>
        /// Indexing is enabled
        /// </summary>
        Enabled,
        /// <summary>
        /// Indexing is disabled
        /// </summary>
        Disabled,
        /// <summary>
        /// Indexing is not supported
        /// </summary>
        Unsupported
      }

      /// <summary>
      /// Gets/Sets the extractor registration
      /// </summary>
      public ExtractorRegistration ExtractorRegistration { get; set; }
      /// <summary>
      /// Gets/Sets the extractor signature
      /// </summary>
      public ExtractorSignature ExtractorSignature { get; set; }
      /// <summary>
      /// Gets/Sets whether the indexing capability is enabled for this file extension
      /// </summary>
      public bool Enabled { get; set; }
      /// <summary>
      /// Gets/Sets the 'synthetic' deep indexing object status for this particular file extension. There might not be a 'real'
      /// entity class for deep indexing.
      /// </summary>
      public IndexingCapabilityStatus DeepIndexStatus { get; set; }
      /// <summary>
      /// Gets/Sets the deep indexing object types that this extractor supports
      /// </summary>
      public DeepIndexObjectTypeExtractionStatus[] DeepIndexObjectTypeExtractionStatuses { get; set; }
      /// <summary>
      /// Gets/Sets the 'synthetic' full contents deep indexing object status for this particular file extension.
      /// </summary>
      public IndexingCapabilityStatus FullContentsStatus { get; set; }
    }

    /// <summary>
    /// Extractor registration for FileTypeExtractionSettingss
    /// </summary>
    public class ExtractorRegistration
    {
      /// <summary>
      /// Gets/Sets the extractor type name
      /// </summary>
      public string ExtractorTypeName { get; set; }
      /// <summary>
      /// Gets/Sets the initialization data for the FileTypeExtractionSettingss
      /// </summary>
      public string InitializationData { get; set; }
    }

    /// <summary>
    /// Extractor signature for FileTypeExtractionSettingss
    /// </summary>
    public class ExtractorSignature
    {
      /// <summary>
      /// Gets/Sets the name of the extractor
      /// </summary>
      public string Name { get; set; }
      /// <summary>
      /// Gets/Sets the friendly name of the extractor
      /// </summary>
      public string FriendlyName { get; set; }
      /// <summary>
      /// Gets/Sets the version of the extractor
      /// </summary>
      public Version Version { get; set; }

    }

    /// <summary>
    /// Deep Index Object Type Extraction Status for FileTypeExtractionSettingss
    /// <!-- backwards compat-->
    /// </summary>
    public class DeepIndexObjectTypeExtractionStatus
    {
      /// <summary>
      /// Gets/Sets the name of the entity class. This must the name given in the iproperties.xml file for a subclass.
      /// </summary>
      public string SystemName { get; set; }
      /// <summary>
      /// Gets/Sets the displayable name (english) for the class.
      /// </summary>
      public string FriendlyName { get; set; }
      /// <summary>
      /// Gets/Sets the category name.
      /// </summary>
      public string Category { get; set; }
      /// <summary>
      /// Gets/Sets the whether this subclass represents a container.
      /// </summary>
      public bool IsContainer { get; set; }
      /// <summary>
      /// Gets/Sets whether this object type can be indexed by the deep indexing capability of the content service.
      /// </summary>
      public bool Enabled { get; set; }
      /// <summary>
      /// The icon to use for an folder object, if IsContainer is true.
      /// </summary>
      public Bitmap[] Icons { get; set; }
  }
}

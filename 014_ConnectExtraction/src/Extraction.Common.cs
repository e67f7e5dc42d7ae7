using System;
using Connect.Utilities;
using System.IO;

namespace Connect.Extraction
{
    /// <summary>
    /// FileData encapsulates the <see cref="Property"/>s extracted from a file.
    /// </summary>
    public class FileData
    {
        /// <summary>
        /// Path to file data is extracted from.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Thumbnail for file if one is available.
        /// </summary>
        public byte[] Thumbnail { get; set; }

        /// <summary>
        /// Extracted Properties.
        /// </summary>
        public Property[] Properties { get; set; }

        /// <summary>
        /// Properties and Thumbnail are arrays compared by reference, so two instances with
        /// identical contents but separate arrays are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            FileData other = (FileData)obj;
            return (this.Path == other.Path && this.Properties == other.Properties && this.Thumbnail == other.Thumbnail);
        }

        public override int GetHashCode()
        {
            // Throws NullReferenceException if Path or Properties is null. A null Thumbnail,
            // which happens when BasicExtractor gets no thumbnail, hashes as zero.
            return (Path.GetHashCode() ^ Properties.GetHashCode() ^ (Thumbnail == null ? 0 : Thumbnail.GetHashCode()));
        }
    }

    /// <summary>
    /// This package encapsulates FileData information with some
    /// useful, basic management of the file.
    /// </summary>
    public class FileDataPackage : FileData
    {
        /// <summary>
        /// Arrays are shared with the source object, not copied.
        /// </summary>
        public FileDataPackage(FileData fd)
        {
            Path = fd.Path;
            Thumbnail = fd.Thumbnail;
            Properties = fd.Properties;
        }

        /// <summary>
        /// Name of file.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Name of file's directory.
        /// </summary>
        public string DirectoryName { get; set; }

        /// <summary>
        /// File creation date.
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// File modified date.
        /// </summary>
        public DateTime DateModified { get; set; }

        /// <summary>
        /// File size.
        /// </summary>
        public long FileSize { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            FileDataPackage other = (FileDataPackage)obj;
            // Thumbnail is left out of this comparison, unlike in the base class.
            return (this.Path == other.Path && this.Properties == other.Properties
                && this.Name == other.Name && this.DirectoryName == other.DirectoryName
                && this.DateCreated == other.DateCreated && this.DateModified == other.DateModified
                && this.FileSize == other.FileSize);
        }

        public override int GetHashCode()
        {
            // Thumbnail is left out of the hash, as it is in Equals.
            return (Path.GetHashCode() ^ Properties.GetHashCode() ^ Name.GetHashCode() ^ DirectoryName.GetHashCode() ^
                DateCreated.GetHashCode() ^ DateModified.GetHashCode() ^ FileSize.GetHashCode());
        }
    }

    /// <summary>
    /// This type of information is generally anything that is really 
    /// part of a file, but doesnt' make sense to be handled by the calling
    /// program as an indiviual file. Examples might be a table within a database,
    /// or a file system dumpster.
    /// </summary>
    public class DeepIndexObjectData
    {
        /// <summary>
        /// The id of the object (static overtime, uniquely identifies the item).
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The URIs of the object types from within the Connect Object Model to be used for categorizing.
        /// This allows for very granular querying of types of objects in the future. ie. Give me the tables
        /// from 'SQLite' from over accross .db, .sql, .dat, and .mdf files.
        /// </summary>
        public string ObjectTypeSystemName { get; set; }

        /// <summary>
        /// The name of the object.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The id of this objects parent (will not be the id of the parent file or)
        /// </summary>
        public string ParentId { get; set; }

        /// <summary>
        /// This represents the (serialized) data the extractor needs to do late bound extraction or for 
        /// other non-indexing operations. In most cases this needs not contain much data as this id will only 
        /// be supplied in context with the file path which contains this object. The intention of the use of 
        /// this field is to allow every extractor to record unique data to assist in extracting this specific
        /// data from the entire object taking advantage of internal structure and so on. 
        /// 
        /// Ex. For a SQLite object this attribute might be used to record the name of the database table and 
        /// column name that uniquely identifies this object.
        /// </summary>
        public string ApplicationData { get; set; }

        /// <summary>
        /// Thumbnail for object if one is available.
        /// </summary>
        public byte[] Thumbnail { get; set; }

        /// <summary>
        /// Extracted Properties.
        /// </summary>
        public Property[] Properties { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            DeepIndexObjectData other = (DeepIndexObjectData)obj;
            return (this.Id == other.Id && this.ObjectTypeSystemName == other.ObjectTypeSystemName
                && this.Name == other.Name && this.ParentId == other.ParentId
                && this.ApplicationData == other.ApplicationData
                && this.Properties == other.Properties && this.Thumbnail == other.Thumbnail);
        }

        public override int GetHashCode()
        {
            // Null members go through HashHelper; the arrays are hashed with an order-independent
            // helper while Equals compares them by reference.
            return (HashHelper.CombineHashCode(HashHelper.CombineHashCode(HashHelper.CombineHashCode(
                HashHelper.CombineHashCode(HashHelper.CombineHashCode(HashHelper.CombineHashCode(
                HashHelper.CombineHashCode(0, Id), ObjectTypeSystemName), Name), ParentId),
                ApplicationData), HashHelper.GetHashCodeForOrderNoMatterCollection<byte>(Thumbnail)),
                HashHelper.GetHashCodeForOrderNoMatterCollection<Property>(Properties)));
        }
    }

    /// <summary>
    /// This package encapsulates DeepIndexObjectData information with some
    /// useful, basic management of the file from which it came.
    /// </summary>
    public class DeepIndexObjectDataPackage : DeepIndexObjectData
    {
        public DeepIndexObjectDataPackage(DeepIndexObjectData o)
        {
            Id = o.Id;
            Name = o.Name;
            ParentId = o.ParentId;
            ApplicationData = o.ApplicationData;
            Thumbnail = o.Thumbnail;
            Properties = o.Properties;
            ObjectTypeSystemName = o.ObjectTypeSystemName;
        }

        /// <summary>
        /// Name of file.
        /// </summary>
        public string Filename { get; set; }

        /// <summary>
        /// Name of file's directory.
        /// </summary>
        public string DirectoryName { get; set; }

        /// <summary>
        /// File creation date.
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// File modified date.
        /// </summary>
        public DateTime DateModified { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            DeepIndexObjectDataPackage other = (DeepIndexObjectDataPackage)obj;
            return (this.Id == other.Id && this.ObjectTypeSystemName == other.ObjectTypeSystemName
                && this.Name == other.Name && this.ParentId == other.ParentId
                && this.ApplicationData == other.ApplicationData
                && this.Properties == other.Properties 
                && this.Filename == other.Filename && this.DirectoryName == other.DirectoryName
                && this.DateCreated == other.DateCreated && this.DateModified == other.DateModified);
        }

        public override int GetHashCode()
        {
            // Throws if Filename or DirectoryName is null. Thumbnail is left out of the hash, as
            // it is in Equals.
            return (HashHelper.CombineHashCode(HashHelper.CombineHashCode(HashHelper.CombineHashCode(
                HashHelper.CombineHashCode(HashHelper.CombineHashCode(HashHelper.CombineHashCode(0, Id),
                ObjectTypeSystemName), Name), ParentId), ApplicationData),
                HashHelper.GetHashCodeForOrderNoMatterCollection<Property>(Properties))
                ^ Filename.GetHashCode() ^ DirectoryName.GetHashCode() ^
                DateCreated.GetHashCode() ^ DateModified.GetHashCode());
        }
    }
}

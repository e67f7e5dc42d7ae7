/*
 * Acts as a fallback extractor that reads no properties from a file. It returns the path, an empty
 * property list and, when the OS shell can render one, a thumbnail stored as BMP bytes. Deep-index
 * and full-contents requests throw NotSupportedException, and the extension configs it reports
 * mark both capabilities as off for every extension it is given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Connect.Logging;
using System.IO;

namespace Connect.Extraction
{
    internal class BasicExtractor : IExtractor
    {
        #region IExtractor Members

        /// <summary>
        /// The initialization data is ignored, so an instance is ready for use without this call.
        /// </summary>
        public void Initialize(string initializationData)
        {
            //NOP:
            //No initialization needed for this extractor.
        }

        /// <summary>
        /// A new signature object is built on each call, always with the same name, friendly name
        /// and version 1.0.0.
        /// </summary>
        public ExtractorSignature GetSignature()
        {
            ExtractorSignature extractorSignature = new ExtractorSignature();
            extractorSignature.Name = "Connect.Extraction.BasicExtractor";
            extractorSignature.FriendlyName = "Basic Extractor";
            extractorSignature.Version = new Version("1.0.0");
            return extractorSignature;
        }

        public FileData GetFileData(string filePath)
        {
            //Get basic info on file.
            FileInfo fileInfo = new FileInfo(filePath);

            //Build property stack.
            List<Property> propertyStack = new List<Property>();

            //Attempt to extract thumbnail.
            byte[] thumbnail = null;
            // Any failure while generating or encoding the thumbnail is logged and leaves the
            // thumbnail null, so the file data is still returned.
            try
            {
                //Attempt to get thumbnail from OS shell
                byte[] unusedByteArray = null;
                ImageFormat unusedImageFormat = null;
                // 256 is passed as the requested size; the out byte array and image format are
                // discarded, and only the returned bitmap is used.
                using (Bitmap bitmap = ThumbnailUtilties.GenerateThumbnailFromOsShell(filePath,
                    256, out unusedByteArray, out unusedImageFormat))
                {
                    if (bitmap != null)
                    {
                        using (MemoryStream stream = new MemoryStream())
                        {
                            // The shell bitmap is re-encoded as BMP, so the stored thumbnail bytes
                            // are always BMP, whatever the shell produced.
                            bitmap.Save(stream, ImageFormat.Bmp);
                            thumbnail = stream.ToArray();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(string.Format("Problem extracting thumbnail for file '{0}'", filePath), e);
                thumbnail = null;
            }

            //Build file data.
            FileData fileData = new FileData();
            fileData.Path = filePath;
            // The list is never filled, so Properties is a zero-length array rather than null;
            // FileData.GetHashCode relies on a non-null Properties.
            fileData.Properties = propertyStack.ToArray();
            fileData.Thumbnail = thumbnail;
            return fileData;
        }

        public DeepIndexObjectData[] GetDeepIndexObjectData(string filePath, DeepIndexObjectType[] typesToInclude)
        {
            throw new NotSupportedException();
        }

        public string[] GetFullContents(string filePath)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The basic extractor supports all file extensions with
        /// the same extractor settings.
        /// </summary>
        /// <param name="fileExtensions"></param>
        /// <returns></returns>
        public FileExtensionConfig[] GetFileExtensionConfigs(string[] fileExtensions)
        {
            List<FileExtensionConfig> fileExtensionConfigs = new List<FileExtensionConfig>();

            // Each input entry yields one config, in input order; duplicates are kept, and a null
            // entry throws at StartsWith.
            foreach (string fileExtension in fileExtensions)
            {
                string feExtToUse = fileExtension;
                // Only one leading dot is removed and the case is kept: ".Jpg" becomes "Jpg", and
                // "..txt" becomes ".txt".
                if (feExtToUse.StartsWith("."))
                {
                    feExtToUse = feExtToUse.Substring(1);
                }

                fileExtensionConfigs.Add(new FileExtensionConfig
                    {
                        FileExtension = feExtToUse,
                        FriendlyName = feExtToUse,
                        DeepIndexObjectTypes = new DeepIndexObjectType[0],
                        SupportsDeepIndexing = false,
                        SupportsFullContents = false
                    }
                );
            }

            return fileExtensionConfigs.ToArray();
        }

        #endregion
    }
}

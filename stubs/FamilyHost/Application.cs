// Stand-in for the family host's API (README, "Stand-ins"): the application, its version and
// template folder as it was made with them, and new family documents made from template files.
using System;
using System.IO;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        public Application(string versionNumber, string familyTemplatePath)
        {
            VersionNumber = versionNumber;
            FamilyTemplatePath = familyTemplatePath;
        }

        public string VersionNumber { get; }

        public string FamilyTemplatePath { get; }

        /// <summary>
        /// A template file of the stand-in holds, as its first line, the name of the family
        /// category; the new document's owner family gets that category.
        /// </summary>
        public Document NewFamilyDocument(string templateFileName)
        {
            if (string.IsNullOrEmpty(templateFileName) || !File.Exists(templateFileName))
                throw new ArgumentException("The family template file does not exist.", nameof(templateFileName));
            string[] lines = File.ReadAllLines(templateFileName);
            return new Document(this, new FamilyCategory(lines.Length > 0 ? lines[0].Trim() : ""));
        }
    }
}

namespace Autodesk.Revit.UI
{
    public class UIApplication
    {
        public UIApplication(ApplicationServices.Application application)
        {
            Application = application;
        }

        public ApplicationServices.Application Application { get; }
    }
}

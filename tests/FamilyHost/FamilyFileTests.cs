/*
 * Covers two file lookups in the family tools. FindFamilyFile searches year-named folders downward
 * from a starting year, and the template loader tries three locations in a fixed order. Each test
 * writes into fresh temp folders, and the template test reads the created family's category to
 * tell which file was chosen.
 */
using System;
using System.IO;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using pelriVio.UtilsMirror.Revit.ResourceHandling;
using Xunit;

namespace Tests.FamilyHost
{
    public class FamilyFileTests
    {
        // A folder whose path holds no year: FindFamilyFile replaces the year text everywhere in it.
        private static string NewFolder(string prefix)
        {
            // With every '2' in the GUID replaced, the random part cannot contain a year such as
            // 2019 or 2021.
            string dir = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N").Replace('2', 'x'));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FindFamilyFileFromA2021FolderFindsTheFamilyIn2019()
        {
            // Folders 2021 (empty), 2019 and 2014 sit side by side; 2020 does not exist and is
            // passed over.
            string root = NewFolder("families-");
            Directory.CreateDirectory(Path.Combine(root, "2021"));
            Directory.CreateDirectory(Path.Combine(root, "2019"));
            File.WriteAllText(Path.Combine(root, "2019", "Pump.rfa"), "P1");
            Directory.CreateDirectory(Path.Combine(root, "2014"));
            File.WriteAllText(Path.Combine(root, "2014", "Old Pump.rfa"), "P0");

            string file;
            // Starting in 2021 and stepping down, the first year folder that holds Pump.rfa is
            // 2019.
            Assert.True(FamilyLoader.FindFamilyFile(null, Path.Combine(root, "2021"), "Pump", out file));
            Assert.Equal(Path.Combine(root, "2019", "Pump.rfa"), file);
            // The search ends at 2015.
            Assert.False(FamilyLoader.FindFamilyFile(null, Path.Combine(root, "2021"), "Old Pump", out file));
            Directory.Delete(root, true);
        }

        [Fact]
        public void TemplateIsTakenWithYearBesideThePlugInThenFromTheHostThenWithoutYear()
        {
            // The plug-in is the calling assembly: this one.
            string pluginDir = Path.Combine(Path.GetDirectoryName(typeof(FamilyFileTests).Assembly.Location), "Support", "Revit Family Templates");
            // This folder is left in place; only the template files written into it are deleted.
            Directory.CreateDirectory(pluginDir);
            string hostDir = NewFolder("host-templates-");
            // A unique prefix keeps these templates apart from any others in the shared Support
            // folder.
            string prefix = "Metric Template " + Guid.NewGuid().ToString("N");
            string withYear = Path.Combine(pluginDir, prefix + "_2021.rft");
            string inHost = Path.Combine(hostDir, prefix + ".rft");
            string withoutYear = Path.Combine(pluginDir, prefix + ".rft");
            // A template of the stand-in names its family category.
            File.WriteAllText(withYear, "with year");
            File.WriteAllText(inHost, "host");
            File.WriteAllText(withoutYear, "without year");
            // The application reports version 2021, which matches the _2021 suffix, and takes
            // hostDir as the host's template folder.
            var uiApp = new UIApplication(new Application("2021", hostDir));

            Func<string> category = () =>
            {
                Document doc = FamilyTemplateLoader.createFamilyDocumentViaTemplateFromSupportFolder(prefix, uiApp);
                return doc == null ? null : doc.OwnerFamily.FamilyCategory.Name;
            };
            // Each deletion removes the current choice and exposes the next: the suffixed file
            // beside the plug-in, then the host's file, then the plain name. With none left the
            // result is null.
            Assert.Equal("with year", category());
            File.Delete(withYear);
            Assert.Equal("host", category());
            File.Delete(inHost);
            Assert.Equal("without year", category());
            File.Delete(withoutYear);
            Assert.Null(category());
            Directory.Delete(hostDir, true);
        }
    }
}

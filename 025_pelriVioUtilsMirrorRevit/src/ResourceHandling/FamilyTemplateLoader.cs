/*
 * Creates new Revit family documents from .rft templates, chosen by a fixed set of template kinds,
 * by a template name, or by a file the user picks. Enum values map to base file names. The
 * support-folder lookup combines a base name with the running Revit version and searches three
 * places in a fixed order. The user-selection path opens a file dialog on Revit's template folder
 * and reports open failures with a message box instead of throwing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Microsoft.Win32;
using Binding = Autodesk.Revit.DB.Binding;

namespace pelriVio.UtilsMirror.Revit.ResourceHandling
{
    /// <summary>
    /// Zum Laden von Templates
    /// </summary>
    public class FamilyTemplateLoader
    {

        //---------------------------------------------------------------------
        public enum FamilyTemplate
        {
            MECHANICAL_EQUIPMENT,
            PIPE_ACCESSORY,
            AIR_TERMINAL,
            DUCT_ACCESSORY,
            DUCT_ACCESSORY_KLAPPE,
            PLUMBING_FIXTURE,
            FLOOR_HEATING,
            MECHANICAL_EQUIPMENT_FACE_BASED
        }

        //---------------------------------------------------------------------
        public static String getFileNamePrefix(FamilyTemplate familyTemplate)
        {
            // MECHANICAL_EQUIPMENT and any value not listed fall to the default name; the result
            // is a base name, without the year suffix or the .rft extension added later.
            switch (familyTemplate)
            {
                case FamilyTemplate.PIPE_ACCESSORY:
                    return "Metric Pipe Accessory";
                case FamilyTemplate.AIR_TERMINAL:
                    return "Metric Air Terminal";
                case FamilyTemplate.DUCT_ACCESSORY:
                    return "Metric Duct Accessory";
                case FamilyTemplate.DUCT_ACCESSORY_KLAPPE:
                    return "Metric Duct Accessory Klappe";
                case FamilyTemplate.PLUMBING_FIXTURE:
                    return "Metric Plumbing Fixture";
                case FamilyTemplate.FLOOR_HEATING:
                    return "Metric Floor Heating";
                case FamilyTemplate.MECHANICAL_EQUIPMENT_FACE_BASED:
                    return "Metric Mechanical Equipment face based";
                default:
                    return "Metric Mechanical Equipment";
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// Creates a family document from an assigned template.
        /// In case the template is in the plugin folder and if two templates exist (year specific and unspecific),
        /// prefer the template with year suffix.
        /// </summary>
        /// <param name="templateName"></param>
        /// <param name="uiApp"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Document createFamilyDocumentViaTemplateFromSupportFolder(FamilyTemplate templateName,
            UIApplication uiApp)
        {
            // The enum is turned into its base file name first; NoInlining keeps
            // GetCallingAssembly pointing at the add-in that called in.
            return createFamilyDocumentViaTemplateFromSupportFolder(getFileNamePrefix(templateName), uiApp, Assembly.GetCallingAssembly());
        }

        //--------------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Document createFamilyDocumentViaTemplateFromSupportFolder(String sTemplateName, UIApplication uiApp)
        {
            return createFamilyDocumentViaTemplateFromSupportFolder(sTemplateName, uiApp, Assembly.GetCallingAssembly());
        }

        private static Document createFamilyDocumentViaTemplateFromSupportFolder(String sTemplateName, UIApplication uiApp, Assembly callingAssembly)
        {
            // uint.Parse throws if VersionNumber isn't numeric; the number becomes the template
            // suffix, e.g. "Metric Pipe Accessory_2022.rft".
            uint iCurYear = uint.Parse(uiApp.Application.VersionNumber);

            String sPluginTemplateDir = Path.GetDirectoryName( callingAssembly.Location );
            // A folder named RevitMain beside the assembly's folder takes priority. With the
            // assembly in C:\P\Addin, C:\P\RevitMain\Support\Revit Family Templates is used if
            // C:\P\RevitMain exists, otherwise C:\P\Addin\Support\Revit Family Templates.
            String sPluginMainTemplateDir = Path.Combine(Path.GetDirectoryName(sPluginTemplateDir), "RevitMain");
            if (Directory.Exists(sPluginMainTemplateDir))
            {
                sPluginTemplateDir = Path.Combine(sPluginMainTemplateDir, "Support", "Revit Family Templates");
            }
            else
            {
                sPluginTemplateDir = Path.Combine(sPluginTemplateDir, "Support", "Revit Family Templates");
            }

            //Local support folder
            String sWorkTemplateFile = Path.Combine(sPluginTemplateDir, sTemplateName + "_" + iCurYear + ".rft");
            // The first existing file in the search order is opened as a new family document; null
            // at the end means none of the three candidates exist.
            if (File.Exists(sWorkTemplateFile)) return uiApp.Application.NewFamilyDocument(sWorkTemplateFile);

            //Original template folder
            sWorkTemplateFile = Path.Combine(uiApp.Application.FamilyTemplatePath, sTemplateName + ".rft");
            // Revit's configured template folder is tried before the local copy without a suffix,
            // so that copy is used only when Revit has no template of that name.
            if (File.Exists(sWorkTemplateFile)) return uiApp.Application.NewFamilyDocument(sWorkTemplateFile);

            //Local support folder without year suffix
            sWorkTemplateFile = Path.Combine(sPluginTemplateDir, sTemplateName + ".rft");
            if (File.Exists(sWorkTemplateFile)) return uiApp.Application.NewFamilyDocument(sWorkTemplateFile);

            return null;
        }

        //--------------------------------------------------------------------
        public static Document createFamilyDocumentViaTemplateFromUserSelection( UIApplication uiApp )
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Bitte passendes Family-Template auswählen";
            openFileDialog1.InitialDirectory = uiApp.Application.FamilyTemplatePath;
            openFileDialog1.Filter = "Family Templates (*.rft)|*.rft";
            
            // The dialog result isn't checked; whatever FileName holds afterwards, empty if
            // nothing was chosen, is passed on.
            openFileDialog1.ShowDialog();

            Document doc= null;
            try
            {
                // Failures reported as ArgumentException or InvalidOperationException show a
                // message and leave doc null; any other exception propagates to the caller.
                doc= uiApp.Application.NewFamilyDocument(openFileDialog1.FileName);
                Category cat = doc.OwnerFamily.Category;
                FamilyCategory famCat = doc.OwnerFamily.FamilyCategory;
            }
            catch (ArgumentException)
            {
                MessageBox.Show(i18n.__TR("Öffnen der Datei fehlgeschlagen"));
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(i18n.__TR("Öffnen der Datei fehlgeschlagen"));
            }
            catch (Exception)
            {
                throw;
            }
            return doc;
        }
    }
}

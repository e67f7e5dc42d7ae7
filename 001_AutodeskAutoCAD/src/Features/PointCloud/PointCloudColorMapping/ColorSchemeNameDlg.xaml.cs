/*
 * Modal dialog that asks for a color scheme name, either proposing an unused default name for a
 * new scheme or showing the existing name for a rename. The constructor fills the text box and
 * selects its text. OK trims the input and checks it against the PointCloudMap's existing names
 * and against character and length rules. A failed check shows a task dialog and leaves this
 * dialog open. Only a name that passes is stored in NewName with DialogResult true, which callers
 * read after ShowModalWindow returns.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Features.PointCloud.PointCloudColorMapping;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Windows.Properties;
using Autodesk.Windows;
using System.Windows.Interop;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Features.PointCloud.PointCloudColorMapping
{
  public partial class ColorSchemeNameDlg : Window
  {
    public enum DialogType {
        Create,
        Rename
    };

    public ColorSchemeNameDlg( PointCloudMap data, DialogType type, string curName) {
      InitializeComponent();
      pointCloudMap = data;
      dialogType = type;
      if (dialogType == DialogType.Rename) {
        this.Title = Autodesk.AutoCAD.Windows.Properties.Resources.RenameColorScheme;
        currentName = curName;
        
      } else if (dialogType == DialogType.Create) {
        this.Title = Autodesk.AutoCAD.Windows.Properties.Resources.NewColorScheme;
        // The default is the localized scheme word plus a space and the lowest free counter; if
        // names ending in 0 and 1 already exist, the loop stops at i = 2.
        currentName = Autodesk.AutoCAD.Windows.Properties.Resources.ColorScheme + ' ';
        int i = 0;
        while( pointCloudMap.HasSchemeName( currentName + i.ToString())) {
          ++i;
        }
        currentName += i.ToString();
      }
      SchemeName.Text = currentName;
      // Selecting all text lets the user overwrite the proposed name by typing straight away.
      SchemeName.SelectAll();
      SchemeName.Focus();
    }

    void CancelBtn_Click( object sender, RoutedEventArgs e) {
      this.Close();
    }

    /// <summary>
    /// Longest name shown in error messages before truncation.
    /// </summary>
    const int chop = 25;
    /// <summary>
    /// Formats a name for a message: a 30-character name becomes its first 25 characters plus
    /// "...", and the result is wrapped in double quotes.
    /// </summary>
    string PName(string newName) {
      newName = newName.Length <= chop ? newName : ( newName.Substring( 0, chop) + "...");
      newName = '"' + newName + '"';
      return newName;
    }
    void OkBtn_Click(object sender, RoutedEventArgs e) {
      string newName = SchemeName.Text.Trim();
      Dictionary<string, string> values = new Dictionary<string, string>();
      values.Add( "ObjectName", Autodesk.AutoCAD.Windows.Properties.Resources.ColorScheme);
      // When renaming and the text matches currentName, all checks are skipped and the unchanged
      // name is accepted. The checks run in order (duplicate, empty, forbidden character, over 255
      // characters), and only the first failure is reported.
      if( dialogType != DialogType.Rename || newName.CompareTo( currentName) != 0) {
        if (pointCloudMap.HasSchemeName(newName)){
          // Duplication name
          values.Add( "NewlyCreatedName", newName.Length <= chop ? newName : ( newName.Substring( 0, chop) + "...")); 
          ShowTaskDialog( AcadTaskDialogs.StandardDuplicateNameError, values);
          return; // Keep dialog open
        }
        else if (newName.Length == 0) {
          // Empty name
          ShowTaskDialog( AcadTaskDialogs.StandardInvalidNameEmptyName, values);
          return;
        }
        else if( -1 != newName.IndexOfAny( new char[] { '<', '>', '/', '\\', '"', ':', ';', '?', '*', '|', ',', '=', '`' })) {
          // Invalid characters
          values.Add( "FieldName", PName(newName));
          ShowTaskDialog( AcadTaskDialogs.StandardInvalidNameUnsupportedCharacters, values);
          return;
        }
        else if( newName.Length > 255) {
          // Invalid name
          values.Add( "FieldName", PName(newName));
          ShowTaskDialog( AcadTaskDialogs.StandardInvalidNameTooLong, values);
          return;
        }
      }
      // Reached only when every check passed or an unchanged rename skipped them.
      this.DialogResult = true;
      NewName = newName;
      this.Close();
    }
    public string NewName {
      get { return newName; }
      set { newName = value; }
    }
    
    /// <summary>
    /// Loads the task dialog identified by key from the shared dialog source, fills its
    /// placeholders from values, and shows it owned by this window's native handle so it stays in
    /// front of the dialog.
    /// </summary>
    private void ShowTaskDialog(string key, Dictionary<string, string> values)
    {
      Autodesk.Windows.TaskDialog dialog = Autodesk.Windows.TaskDialog.CreateFromFile(AcadTaskDialogs.Source(), key, values);
      WindowInteropHelper helper = new WindowInteropHelper(this);
      dialog.Show(helper.Handle);
    }
    PointCloudMap pointCloudMap;
    DialogType dialogType;
    string currentName;
    string newName;
  }
}

// Stand-in for the CAD host's ribbon and UI framework (README, "Stand-ins"): task dialogs, read
// from the host's file of task dialogs, and the settings of the dialogs the user chose to hide.
// The stand-in has no native dialog: a task dialog shows as text on the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Windows
{
    /// <summary>
    /// A task dialog: title, main instruction, content and buttons. Made from a file of task
    /// dialogs, where %Name% in a text stands for the value given for Name.
    /// </summary>
    public class TaskDialog
    {
        /// <summary>The settings of the dialogs the user chose not to see again, by dialog id.</summary>
        public static HideableDialogSettingsDictionary HideableDialogSettingsDictionary { get; } = new HideableDialogSettingsDictionary();

        public string Id { get; set; }

        public string WindowTitle { get; set; }

        public string MainInstruction { get; set; }

        public string ContentText { get; set; }

        /// <summary>The buttons: result id and text.</summary>
        public IList<KeyValuePair<int, string>> Buttons { get; } = new List<KeyValuePair<int, string>>();

        /// <summary>The result of the button chosen when the user just confirms (1, OK, unless the file names another).</summary>
        public int DefaultButton { get; set; } = 1;

        /// <summary>
        /// The dialog of that id in the file (XML: TaskDialogs/TaskDialog elements with Id,
        /// WindowTitle, MainInstruction, ContentText and Button elements); null when the file or
        /// the dialog is missing.
        /// </summary>
        public static TaskDialog CreateFromFile(string fileName, string id, IDictionary<string, string> values)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return null;
            XElement element = XDocument.Load(fileName).Root.Elements("TaskDialog")
                .FirstOrDefault(e => string.Equals((string)e.Attribute("Id"), id, StringComparison.OrdinalIgnoreCase));
            if (element == null)
                return null;
            Func<string, string> fill = text =>
            {
                if (text == null || values == null)
                    return text;
                foreach (KeyValuePair<string, string> value in values)
                    text = text.Replace("%" + value.Key + "%", value.Value);
                return text;
            };
            var dialog = new TaskDialog
            {
                Id = id,
                WindowTitle = fill((string)element.Element("WindowTitle")),
                MainInstruction = fill((string)element.Element("MainInstruction")),
                ContentText = fill((string)element.Element("ContentText")),
            };
            foreach (XElement button in element.Elements("Button"))
            {
                int result = (int)button.Attribute("Id");
                dialog.Buttons.Add(new KeyValuePair<int, string>(result, fill(button.Value)));
                if ((bool?)button.Attribute("Default") == true)
                    dialog.DefaultButton = result;
            }
            return dialog;
        }

        /// <summary>
        /// Shows the dialog and answers the result of the button chosen: the result kept for a
        /// dialog the user chose to hide, else (the stand-in asks no one) the default button.
        /// </summary>
        public int Show(IntPtr owner)
        {
            int hidden = Id == null ? 0 : HideableDialogSettingsDictionary.GetResult(Id);
            if (hidden != 0)
                return hidden;
            Console.WriteLine(string.Join(Environment.NewLine, new[] { WindowTitle, MainInstruction, ContentText }.Where(t => !string.IsNullOrEmpty(t))));
            return DefaultButton;
        }
    }

    /// <summary>A dialog the user chose not to see again: its id, texts and the answer to give instead.</summary>
    public class HideableDialogSettings
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Category { get; set; }

        /// <summary>The application the dialog belongs to.</summary>
        public string Application { get; set; }

        /// <summary>The result given instead of showing the dialog; 0: the dialog shows.</summary>
        public int Result { get; set; }
    }

    /// <summary>The hidden dialogs' settings by id.</summary>
    public class HideableDialogSettingsDictionary : IEnumerable<HideableDialogSettings>
    {
        private readonly Dictionary<string, HideableDialogSettings> m_settings = new Dictionary<string, HideableDialogSettings>(StringComparer.OrdinalIgnoreCase);

        public bool ContainsKey(string id) => m_settings.ContainsKey(id);

        public void Add(HideableDialogSettings settings) => m_settings.Add(settings.Id, settings);

        public bool Remove(string id) => m_settings.Remove(id);

        /// <summary>The result kept for the dialog; 0 when it has none (it shows).</summary>
        public int GetResult(string id)
        {
            HideableDialogSettings settings;
            return m_settings.TryGetValue(id, out settings) ? settings.Result : 0;
        }

        /// <summary>Sets the result kept for a dialog that is in the dictionary.</summary>
        public void SetResult(string id, int result)
        {
            HideableDialogSettings settings;
            if (m_settings.TryGetValue(id, out settings))
                settings.Result = result;
        }

        public IEnumerator<HideableDialogSettings> GetEnumerator() => m_settings.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Connect.Client.ClientFramework.Core.Services;
using Connect.Client.ClientFramework.Core.ServiceInterfaces;
using Connect.Client.ClientFramework.Core.Utilities;
using Connect.Client.ClientFramework.Currency.Enums;
using System.Runtime.InteropServices;
using System.Text;

namespace Connect.Client.ClientFramework.Core.Settings
{
    [Serializable]
    public class Setting
    {
        public string Name;
        public string Value;

        public Setting() { }

        public Setting(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }
    }

    [Serializable]
    public class SettingsCollection
    {
        public string CategoryName;
        public List<Setting> Settings;
        public SettingsCollection() { }
    }

    /// <summary>
    /// Keeps settings per scope, category and name in memory; each scope is loaded from its XML
    /// file on first use and all loaded scopes are written back in Stop unless read-only.
    /// </summary>
    public class SettingsManager : RuntimeService, ISettingsManager
    {
        private Dictionary<string, string> _replacementVars = new Dictionary<string, string>();
        /// <summary>
        /// Outer key is the scope, then category name, then setting name; a scope is present only
        /// after LoadData has run for it.
        /// </summary>
        private Dictionary<SettingScope, Dictionary<string, Dictionary<string, string>>> data = new Dictionary<SettingScope, Dictionary<string, Dictionary<string, string>>>();
        /// <summary>
        /// Static locks are shared by every SettingsManager instance, while the data they guard
        /// belongs to each instance.
        /// </summary>
        private static object _rwLock = new object();
        private static object _loadSaveLock = new object();
        private bool _readOnly;

        public SettingsManager(ServiceProperty[] properties) : base(properties)
        {
            if (properties != null)
            {
                // register any replacement vars that are passsed in via service properties.
                foreach (var property in properties)
                {
                    this.RegisterReplacementVariable(property.Name, property.Value);
                }
            }
        }
        public override void Start()
        {
            // determine the host application directory and make certain it does
            // NOT endup with a trailing "\" so as to avoid improper expansion in
            // Environment.ExpandEnvironmentVariables()
            string dir = new FileInfo(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName).DirectoryName;
            if (dir.EndsWith(@"\"))
            {
                dir = dir.TrimEnd(@"\".ToCharArray());
            }

            // register the custom token for Host App Directory
            this.RegisterReplacementVariable("HOST_APP_DIRECTORY", dir);

            // This is to satisfy a token used by the custom File Search filter
            // but is needed to avoid messy string manipulation since .NET
            // Environment.ExpandEnvironmentVariables will not resolve this env. variable
            // since the system does not define it.
            string publicDir = Environment.GetEnvironmentVariable("ALLUSERSPROFILE");
            if (!string.IsNullOrEmpty(publicDir))
            {
                this.RegisterReplacementVariable("PUBLIC", publicDir);
            }

            // register system folders
            Type folderEnumType = typeof(System.Environment.SpecialFolder);
            string[] folders = Enum.GetNames(folderEnumType);
            foreach (string folderName in folders)
            {
                Environment.SpecialFolder specialFolder = (Environment.SpecialFolder)Enum.Parse(folderEnumType, folderName);
                // Each SpecialFolder name becomes a variable wrapped in tildes, so a path refers
                // to it as %~Desktop~%; names with no folder on this machine map to an empty
                // string.
                this.RegisterReplacementVariable("~" + folderName + "~", Environment.GetFolderPath(specialFolder));
            }

            // Add CommonDocuments
            if (!_replacementVars.ContainsKey("~CommonDocuments~"))
            {
                const int shCommonDocuments = 46;

                StringBuilder path = new StringBuilder(1000);

                //get the host documents folder path.
                if (SHGetFolderPath(IntPtr.Zero, shCommonDocuments, IntPtr.Zero, 0, path) == 0)
                {
                    //set the adm host document path in the file location.
                    this.RegisterReplacementVariable("~CommonDocuments~", path.ToString());
                }
            }

            // Any non-empty value for this application setting turns on read-only mode, whatever
            // the text is.
            _readOnly = !string.IsNullOrEmpty(ConfigUtil.GetApplicationSettingEXEWins("ContentExplorer.SettingsFilesReadOnly"));
            base.Start();
        }

        public override void Stop()
        {
            
            // The early return also skips base.Stop, so State stays Started when read-only.
            if (IsReadOnly)
                return; // if read only we should make no attempt to store settings.

            // save everything
            foreach (var scope in data.Keys)
            {
                // Writes every scope loaded in this session, including scopes that were only read.
                SaveData(scope, data[scope]);
            }

            base.Stop();
        }

        public bool IsReadOnly => _readOnly;

        [DllImport("shell32.dll")]
        private static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags, [Out] StringBuilder pszPath);

        public void RegisterReplacementVariable(string variableName, string variableValue)
        {
            // Registering the same name again replaces the earlier value, so the last value wins
            // over earlier service properties.
            _replacementVars[variableName] = variableValue;
        }

        public string GetValue(SettingScope scope, string categoryName, string name)
        {
            // The load check releases _rwLock before loading; LoadData checks again under its own
            // lock so that concurrent first calls load the scope only once.
            CheckStarted();

            // load data
            if (!IsScopeLoaded(scope))
                LoadData(scope);

            lock (_rwLock)
            {
                Dictionary<string, Dictionary<string, string>> scopeData = data[scope];
                if (scopeData.ContainsKey(categoryName))
                {
                    Dictionary<string, string> category = scopeData[categoryName];
                    if (category.ContainsKey(name))
                    {
                        return category[name];
                    }
                }
            }
            // Null means the category or the name is missing; a stored value is never null because
            // SetValue rejects null.
            return null;
        }

        public void SetValue(SettingScope scope, string categoryName, string name, string value)
        {
            CheckStarted();
            
            if (string.IsNullOrEmpty(categoryName))
                throw new ArgumentNullException(nameof(categoryName));
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(nameof(name));
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            SetValueInternal(scope, categoryName, name, value);
        }

        private void SetValueInternal(SettingScope scope, string categoryName, string name, string value)
        {
            // load data
            if (!IsScopeLoaded(scope))
                LoadData(scope);

            Dictionary<string, Dictionary<string, string>> scopeData;

            
            lock (_rwLock)
            {

                // lock now. we want to make sure that the cat/setting does not disappear before we 
                // have update the value. everywhere else removing a cat/name has to also aquire this lock
                scopeData = data[scope];

                Dictionary<string, string> category;
                if (scopeData.ContainsKey(categoryName))
                {
                    category = scopeData[categoryName];
                }
                else
                {
                    category = new Dictionary<string, string>();
                    scopeData.Add(categoryName, category);
                }
                // Null is reached only from RemoveValue and removes the name; an empty category
                // stays in place and is saved with no settings.
                if (value == null)
                {
                    if (category.ContainsKey(name))
                    {
                        category.Remove(name);
                    }
                }
                else
                {
                    category[name] = value;
                }

            }
        }

        /// <summary>
        /// Removes a specific category from the all settings.
        /// </summary>
        /// <param name="scope">the setting scope wher the category is located.</param>
        /// <param name="categoryName">The name of the category.</param>
        public void RemoveCategory(SettingScope scope, string categoryName)
        {
            CheckStarted();

            // load data
            if (!IsScopeLoaded(scope))
                LoadData(scope);

            Dictionary<string, Dictionary<string, string>> scopeData;

            lock (_rwLock)
            {
                // lock now. we want to make sure that the cat/setting does not disappear before we 
                // have update the value. everywhere else removing a cat/name has to also aquire this lock
                scopeData = data[scope];

                if (scopeData.ContainsKey(categoryName))
                    scopeData.Remove(categoryName);
            }
        }

        /// <summary>
        /// Remove a setting from a specific category
        /// </summary>
        /// <param name="scope"></param>
        /// <param name="categoryName"></param>
        /// <param name="name"></param>
        public void RemoveValue(SettingScope scope, string categoryName, string name)
        {
            CheckStarted();

            SetValueInternal(scope, categoryName, name, null);
        }

        private bool IsScopeLoaded(SettingScope scope)
        {
            lock (_rwLock)
            {
                return data.ContainsKey(scope);
            }
        }

        private void LoadData(SettingScope scope)
        {
            string fileName;

            // LoadData and SaveData share this lock, so a file is not read and written at the same
            // moment.
            lock (_loadSaveLock)
            {
                // in case two threads were waiting, then make sure that the data we would load has not been added in the meantime
                if (data.ContainsKey(scope))
                    return;


                // generate a file name
                fileName = BuildFileName(scope);

                Dictionary<string, Dictionary<string, string>> contents;

                // Falls back to the second configured file only when the primary file is missing;
                // if neither exists the scope starts empty and the next save writes to the primary
                // path.
                if (File.Exists(fileName))
                {
                    // read file and set contents
                    contents = LoadDataFromFile(fileName);
                }
                else
                {
                    fileName = BuildFallbackFileName(scope);
                    if (File.Exists(fileName))
                    {
                        contents = LoadDataFromFile(fileName);
                    }
                    else
                    {
                        contents = new Dictionary<string, Dictionary<string, string>>();
                    }
                }

                // add the new scope data.
                lock (_rwLock)
                {
                    this.data[scope] = contents;
                }
            }
        }

        private void SaveData(SettingScope scope, Dictionary<string, Dictionary<string, string>> scopeData)
        {
            string fileName;

            lock (_loadSaveLock)
            {
                if (!this.data.ContainsKey(scope))
                {
                    // nothing to do,
                    return;
                }

                fileName = BuildFileName(scope);
                // No primary file name is configured for this scope, so the scope is kept only in
                // memory.
                if (string.IsNullOrEmpty(fileName))
                    return;
                SaveDataToFile(scopeData, fileName);
            }
        }

        private Dictionary<string, Dictionary<string, string>> LoadDataFromFile(string fileName)
        {
            try
            {
                var loaded = new Dictionary<string, Dictionary<string, string>>();
                XmlSerializer xmlSer = new XmlSerializer(typeof(List<SettingsCollection>));
                List<SettingsCollection> categories;

                using (var fs = File.OpenRead(fileName))
                {
                    categories = (List<SettingsCollection>)xmlSer.Deserialize(fs);
                }

                foreach (var category in categories)
                {
                    Dictionary<string, string> setting = new Dictionary<string, string>();
                    foreach (var keyValue in category.Settings)
                    {
                        // Add throws on a repeated setting name or category name, and the whole
                        // load fails as an ApplicationException naming the file.
                        setting.Add(keyValue.Name, keyValue.Value);
                    }
                    loaded.Add(category.CategoryName, setting);
                }
                return loaded;
            }
            catch (Exception e)
            {
                throw new ApplicationException(String.Format(Resources.Resources.FailedToLoadSettingsFile, fileName), e);
            }
        }

        private void SaveDataToFile(Dictionary<string, Dictionary<string, string>> data, string fileName)
        {
            // transform data
            var serializable = new List<SettingsCollection>();

            foreach (string cat in data.Keys)
            {
                SettingsCollection collection = new SettingsCollection();
                collection.CategoryName = cat;
                collection.Settings = new List<Setting>();
                foreach (string name in data[cat].Keys)
                {
                    collection.Settings.Add(new Setting(name, data[cat][name]));
                }
                serializable.Add(collection);
            }

            FileInfo file = new FileInfo(fileName);
            if (!file.Directory.Exists)
            {
                Directory.CreateDirectory(file.Directory.FullName);
            }

            XmlSerializer xmlSer = new XmlSerializer(serializable.GetType());
            // FileMode.Create truncates an existing file.
            using (FileStream fs = File.Open(fileName, FileMode.Create))
            {
                xmlSer.Serialize(fs, serializable);
            }
        }

        private string BuildFileName(SettingScope scope)
        {
            return BuildFileNameInternal("ContentExplorer.{0}SettingsFile", scope);
        }

        private string BuildFallbackFileName(SettingScope scope)
        {
            return BuildFileNameInternal("ContentExplorer.{0}SettingsFileFallback", scope);
        }

        private string BuildFileNameInternal(string settingTemplateName, SettingScope scope)
        {
            // For example, a scope named User reads the application setting
            // ContentExplorer.UserSettingsFile.
            string setting = string.Format(settingTemplateName, scope.ToString());
            string fileName = ConfigUtil.GetApplicationSettingEXEWins(setting);

            if (string.IsNullOrEmpty(fileName))
                return string.Empty;

            // resolve any environment vars in case the file has environemt vars in it.
            fileName = ExpandReplacementVariables(fileName);

            // file path should be resolved======
            if (fileName.Contains("%"))
                throw new ApplicationException(string.Format(Resources.Resources.FileNameUnresolvedReplacementVariable, scope.ToString(), fileName));

            if (!Path.IsPathRooted(fileName))
                throw new ApplicationException(string.Format(Resources.Resources.FileNameNotRooted, scope.ToString(), fileName));

            return fileName;
        }


        public string ExpandReplacementVariables(string sourceString)
        {
            // Environment variables are expanded first and registered variables only fill in what
            // remains; a registered name that matches an environment variable is never used.
            string result = Environment.ExpandEnvironmentVariables(sourceString);
            if (result.Contains("%"))
            {
                foreach (string variableName in _replacementVars.Keys)
                {
                    result = result.Replace("%" + variableName + "%", _replacementVars[variableName]);

                    // Stops early once no % remains, which also means a path containing a literal
                    // % goes through every registered variable.
                    if (!result.Contains("%")) break; // no need to examine more if everything is expanded
                }
            }

            return result;
        }

        private string MakeValidFilename(string name)
        {
            foreach (char invalidChar in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(invalidChar, '_');
            }
            return name;
        }
    }
}

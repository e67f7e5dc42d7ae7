using System;
using System.Collections.Generic;

namespace pelriVio.UtilsMirror.Revit
{
    /// <summary>
    /// Translation lookup: __TR gives the loaded translation of a text, or the text itself where
    /// none is loaded.
    /// </summary>
    public static class i18n
    {
        private static Dictionary<String, String> translations = new Dictionary<String, String>();

        /// <summary>
        /// Replaces the loaded translations (text -> translation).
        /// </summary>
        public static void load( IDictionary<String, String> table )
        {
            translations = new Dictionary<String, String>( table );
        }

        public static String __TR( String text )
        {
            String translation;
            return text != null && translations.TryGetValue( text, out translation ) ? translation : text;
        }
    }
}

/*
 * Flattens an MText to plain text by collecting the text of each exploded fragment into a shared
 * static builder.
 */
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;

namespace Connect.Extraction.Extractors.AutoCADExtractor
{
	internal static class MTextUnformatter
	{
		private static StringBuilder _sb;
        /// <summary>
        /// Returns unformatted text out of mText
        /// </summary>
		public static string GetUnformattedText(MText mtext)
		{
		    _sb = new StringBuilder();
			mtext.ExplodeFragments(FragmentCallback);
			return _sb.ToString();	
		}

		private static MTextFragmentCallbackStatus FragmentCallback(MTextFragment fragment, object unused)
		{
			// Each fragment is followed by one space, so fragments "A" and "B" give "A B " with a
			// trailing space.
			_sb.Append(string.Format("{0} ",fragment.Text));
		    return MTextFragmentCallbackStatus.Continue;
		}
	}
}

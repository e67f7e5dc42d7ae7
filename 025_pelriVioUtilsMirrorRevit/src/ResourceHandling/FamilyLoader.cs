/*
 * Finds a Revit family or family type in a document by name and, when it is absent, loads the
 * matching .rfa file from disk inside a transaction obtained from TransactionManager. The
 * support-folder methods look under Support\Revit Families\<version> next to the calling add-in
 * assembly, and fall back to the previous version's folder. LoadFamily instead resolves a path
 * relative to this library's own assembly and uses FindFamilyFile to step back through year-named
 * folders. LoadFamilySymbol builds on LoadFamily and also activates the chosen type. Every load
 * first checks the document, so a family already present is returned without touching disk or
 * opening a transaction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using pelriVio.UtilsMirror.General.PrimitiveUtils;
using pelriVio.UtilsMirror.Revit.TransactionHandling;
using Binding = Autodesk.Revit.DB.Binding;

namespace pelriVio.UtilsMirror.Revit.ResourceHandling
{
    public class FamilyLoader
    {
        /// <summary>
        /// Loads a revit family from the Support folder next to the calling assembly
        /// </summary>
        /// <param name="familyName"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Family loadRevitFamilyFromSupportFolder(String familyName, Document doc)
        {
            // NoInlining keeps this frame on the stack, so GetCallingAssembly reports the add-in
            // that called this method rather than a method it might be inlined into. The null
            // options make the private overload use the plain LoadFamily call.
            return loadRevitFamilyFromSupportFolder( familyName, doc, null, Assembly.GetCallingAssembly() );
        }

        /// <summary>
        /// Loads a revit family from the Support folder next to the calling assembly
        /// </summary>
        /// <param name="familyName"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Family loadRevitFamilyFromSupportFolder(String familyName, Document doc, IFamilyLoadOptions familyLoadOptions)
        {
            // Same capture of the calling assembly, but here the supplied options are passed
            // through to Document.LoadFamily.
            return loadRevitFamilyFromSupportFolder( familyName, doc, familyLoadOptions, Assembly.GetCallingAssembly() );
        }

        private static Family loadRevitFamilyFromSupportFolder(String familyName, Document doc, IFamilyLoadOptions familyLoadOptions, Assembly callingAssembly)
        {
            // Matching uses StringUtils.equalsNoCase rather than the exact comparison used by
            // LoadFamily below; if several families match, the first one collected wins.
            List<Family> list = new List<Family>(new FilteredElementCollector(doc).OfClass(typeof(Family)).Cast<Family>().Where(e => StringUtils.equalsNoCase(e.Name, familyName)));
            if ( list.Count > 0 )
            {
                return list.First();
            }


            // VersionNumber is parsed as an integer, so "2022" yields the fallback folder "2021";
            // a non-numeric value makes Int32.Parse throw.
            string revitVersion = doc.Application.VersionNumber;
            string revitVersionMinusOne = ( Int32.Parse( revitVersion ) - 1 ).ToString() ?? "";


            // Example: an add-in at C:\Addins\X\tool.dll running in Revit 2022 and asking for
            // "Pipe" checks C:\Addins\X\Support\Revit Families\2022\Pipe.rfa, then
            // ...\2021\Pipe.rfa.
            String directory = Path.GetDirectoryName( callingAssembly.Location );
            directory = Path.Combine( directory, "Support" );
            String fileName = Path.Combine( directory, "Revit Families", revitVersion, familyName + ".rfa" );
            if ( !File.Exists( fileName ) )
            {
                fileName = Path.Combine( directory, "Revit Families", revitVersionMinusOne, familyName + ".rfa" );

            }

            // Only these two folders are tried; if neither holds the file, null is returned before
            // any transaction is opened.
            if ( !File.Exists( fileName ) ) return null;

            Family family = null;
            // getTransaction may hand back a transaction already open on this document, or a
            // nested one, instead of a fresh one, so this load can become part of a larger pending
            // change.
            using ( LinTransaction transaction =
                TransactionManager.getTransaction( doc, String.Format( "{0}: {1}", "Familie laden", familyName ) ) )
            {
                // family receives whatever LoadFamily reports through its out parameter in either
                // branch.
                if ( familyLoadOptions == null )
                    doc.LoadFamily( fileName, out family );
                else doc.LoadFamily( fileName, familyLoadOptions, out family );

                transaction.commit( false ); // TransactionMode.ReadOnly
            }

            if ( family == null ) return null;
            return family;
        }

        /// <summary>
        /// Load family symbol.
        /// 
        /// it will load it, if the family symbol is not existing in the document.
        /// it checks the library in the path of this dll.
        /// </summary>
        /// <param name="familyName"></param>
        /// <param name="typeName"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static FamilySymbol loadRevitFamilySymbolFromSupportFolder(String familyName, String typeName, Document doc)
        {
            // try to find a family instance in the document with the familyname and type name.
            List<FamilySymbol> list = new List<FamilySymbol>(new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().Where(e => e.Name.Equals(typeName) && e.Family.Name.Equals(familyName)));
            // Matching is exact and case-sensitive on both the type name and its family's name,
            // and the first match wins.
            if ( list.Count > 0 ) return list.First();


            string revitVersion = doc.Application.VersionNumber;
            string revitVersionMinusOne = ( Int32.Parse( revitVersion ) - 1 ).ToString() ?? "";


            // The path is resolved from the assembly reported as calling this method, then the
            // same version folder and previous-version fallback as above are tried.
            String directory = Path.GetDirectoryName( Assembly.GetCallingAssembly().Location );
            directory = Path.Combine( directory, "Support" );
            String fileName = Path.Combine( directory, "Revit Families", revitVersion, familyName + ".rfa" );
            if ( !File.Exists( fileName ) )
            {
                fileName = Path.Combine( directory, "Revit Families", revitVersionMinusOne, familyName + ".rfa" );
            }
            if ( !File.Exists( fileName ) ) return null;

            // Load family file
            using ( LinTransaction transaction =
                TransactionManager.getTransaction( doc, String.Format( "{0}: {1}", "Familie laden", familyName ) ) )
            {
                // This overload has no out parameter, so the loaded family isn't captured here;
                // the type is found by querying again afterwards.
                doc.LoadFamily( fileName );

                transaction.commit( false ); // TransactionMode.ReadOnly
            }

            // Reselect the family instance because we need to filter with the new loaded family.
            list = new List<FamilySymbol>( new FilteredElementCollector( doc ).OfClass( typeof( FamilySymbol ) ).Cast<FamilySymbol>().Where( e => e.Name.Equals( typeName ) && e.Family.Name.Equals( familyName ) ) );
            // If the file loaded but holds no type named typeName, this second query is empty and
            // null is returned.
            if ( list.Count == 0 ) return null;

            return list.First();
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Metric Mechanical Equipment.rfa
        /// </summary>
        /// <param name="Doc"></param>
        /// <param name="sFamilyName"></param>
        /// <param name="sRelativeDir"></param>
        /// <returns></returns>
        public static Autodesk.Revit.DB.Family LoadFamily( Document Doc, String sFamilyName, String sRelativeDir )
        {
            // Unlike the support-folder methods, the name comparison here is exact and
            // case-sensitive, and the first family found wins.
            Family family = new FilteredElementCollector( Doc )
                 .OfClass( typeof( Family ) )
                 .Where<Element>(( Elem ) => { return ( Elem.Name == sFamilyName ); } )
                 .FirstOrDefault() as Family;

            if (family == null)
            {
                // The directory is relative to this library's own assembly (GetExecutingAssembly),
                // not the caller's; a null sRelativeDir means the assembly folder itself.
                string sDirectory = Path.Combine( Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), sRelativeDir ?? "" );

                string sFamilyFile = null;
                // uiApp is passed as null, so FindFamilyFile starts its year search from 2021; on
                // failure sFamilyFile holds only the file name, which the message then shows.
                if ( !FamilyLoader.FindFamilyFile( null, sDirectory, sFamilyName, out sFamilyFile ) )
                {
                    System.Windows.MessageBox.Show( "File not found." + "\n" + sFamilyFile, "pelriVio - Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }

                using ( LinTransaction transaction =
                    TransactionManager.getTransaction( Doc, "Loading Family" ) )
                {
                    // Returning here leaves the using block without calling commit, so the
                    // transaction is only disposed.
                    if ( !Doc.LoadFamily( sFamilyFile, out family ) ) return null;

                    transaction.commit( false ); // TransactionMode.ReadOnly
                }
            }

            return family;
        }

        //--------------------------------------------------------------------------------------------
        public static FamilySymbol LoadFamilySymbol( Document Doc, String sFamilyName, String sSymbolName, String sRelativeDir = null )
        {
            // Loading happens first, possibly with a file-not-found message box; a null family
            // ends the lookup.
            Family family = LoadFamily( Doc, sFamilyName, sRelativeDir );
            if ( family == null ) return null;

            FamilySymbol symbol = null;
            if ( string.IsNullOrEmpty( sSymbolName ) )
            {
                // With no type name requested, the first type id the family reports is used;
                // FirstOrDefault yields null when the family has none.
                ElementId idSymbol = ( family.GetFamilySymbolIds() ).FirstOrDefault();
                if ( idSymbol == null ) return null;

                symbol = Doc.GetElement( idSymbol ) as FamilySymbol;
            }
            else
            {
                // A named type is matched exactly on both names; if none matches, symbol stays
                // null and is returned as is.
                List<FamilySymbol> list = new List<FamilySymbol>( new FilteredElementCollector( Doc ).OfClass( typeof( FamilySymbol ) )
                    .Cast<FamilySymbol>().Where( e => e.Name.Equals( sSymbolName ) && e.Family.Name.Equals( sFamilyName ) ) );
                if ( list.Count > 0 ) symbol = list.First();
            }

            // Revit requires a type to be active before instances of it can be placed, so an
            // inactive type is activated in its own transaction.
            if ( symbol != null && !symbol.IsActive )
            {
                using ( LinTransaction transaction =
                    TransactionManager.getTransaction( Doc, "Activating Family Symbol" ) )
                {
                    symbol.Activate();

                    transaction.commit( false ); // TransactionMode.ReadOnly
                }
            }
            return symbol;
        }

        //--------------------------------------------------------------------------------------------
        public static bool FindFamilyFile(UIApplication uiApp, String sFamiliesDir, String sFamilyName, out string sFamilyFile)
        {
            // sDir is the folder currently probed; it starts at the given folder and is rewritten
            // to an older year folder each round.
            String sDir = sFamiliesDir;

            // Names without an extension get .rfa appended, so "Door" and "Door.rfa" are looked up
            // the same way.
            if (!Path.HasExtension(sFamilyName))
            {
                sFamilyName += ".rfa";
            }

            // Until a file is found the out value is just the name, so a caller reporting failure
            // has something to show.
            sFamilyFile = sFamilyName;

            while (true)
            {
                if (File.Exists(Path.Combine(sDir, sFamilyName)))
                {
                    if (sFamiliesDir == sDir)
                    {
                        sFamilyFile = Path.Combine(sDir, sFamilyName);
                        return true;
                    }
                    else
                    {
                        sFamilyFile = Path.Combine(sDir, sFamilyName);
                        return File.Exists(sFamilyFile);
                    }
                }

                // If the last folder name has four characters and contains a 2, it is taken as the
                // year; otherwise the path is searched for a \yyyy\ segment, from the running
                // version (or 2021 when uiApp is null) down to 2017.
                string sCurrDirTail = Path.GetFileName(sDir);
                if (sCurrDirTail.Length != 4 || sCurrDirTail.IndexOf('2') < 0)
                {
                    int iCurYear = (uiApp != null ? int.Parse(uiApp.Application.VersionNumber) : 2021);
                    for (; iCurYear >= 2017; iCurYear--)
                    {
                        if (sDir.Contains(string.Format(@"\{0}\", iCurYear)))
                        {
                            sCurrDirTail = iCurYear.ToString();
                            break;
                        }
                    }

                    // A path with no recognised year segment ends the search with false.
                    if (iCurYear < 2017 || string.IsNullOrEmpty(sCurrDirTail)) break;
                }

                // Worked example: starting at C:\F\2021\Doors with uiApp null, the tail "Doors"
                // isn't a year, "\2021\" is found, and the probe moves to C:\F\2020\Doors. This
                // repeats through 2017, then C:\F\2016\Doors is probed once before the year search
                // finds nothing and the loop exits.
                int iOldYear = System.Convert.ToInt32(sCurrDirTail) - 1;

                // With a tail of "2015" the next year would be 2014, so folders for years before
                // 2015 are never probed.
                if (iOldYear < 2015) break;
                // Replace swaps every occurrence of the year text in the path, not only the
                // matched folder segment.
                sDir = sDir.Replace(sCurrDirTail, iOldYear.ToString());
            }

            return false;
        }
    }
}

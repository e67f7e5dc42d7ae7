/*
 * Wraps a temporary isometric 3D view for use in a using block: the constructor creates it, inside
 * a transaction from TransactionManager when one can be obtained, and Dispose deletes it and then
 * commits and disposes that transaction.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using pelriVio.UtilsMirror.Revit.TransactionHandling;

namespace pelriVio.UtilsMirror.Revit.Views
{
    [Obsolete("do not use this anymore! creating views is expensive and can usually be avoided!")]
    public class TemporaryView3D : IDisposable
    {
        LinTransaction transaction;
        private View3D view3D = null;

        public TemporaryView3D(Document document)
        {
            try
            {
                // Revit 2021 fix:
                transaction = TransactionManager.getTransaction(document, "Erstelle temporäre 3d-Ansicht.");
            }
            catch (System.Exception)
            {
                // It is ok if this fails without a transaction or transaction group.
            }


            // The first view family type of the three-dimensional family is used; if the document
            // has none, FirstOrDefault yields null and reading Id throws.
            ElementId familyTypeId = new FilteredElementCollector( document ).OfClass( typeof( ViewFamilyType ) ).Cast<ViewFamilyType>().FirstOrDefault( x => ViewFamily.ThreeDimensional == x.ViewFamily ).Id;
            view3D = View3D.CreateIsometric( document, familyTypeId );
        }

        public void Dispose()
        {
            // The view is deleted before the commit, so when a transaction was obtained, creation
            // and removal both fall inside it.
            if ( view3D != null ) view3D.Document.Delete( view3D.Id );
            if ( transaction != null ) 
            {            
                transaction.commit( false ); // TransactionMode.ReadOnly
                transaction.Dispose();
            }
        }

        //-----------------------------------------------------------------------------------------
        public View3D getView3D() { return view3D; }
    }
}

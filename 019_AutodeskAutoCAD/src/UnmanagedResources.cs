/*
 * Keeps a static list of disposables added through Add. CleanUp disposes each entry in the order
 * it was added and skips null entries.
 */
using System;
using System.Collections;

class UnmanagedResources
{
   private static ArrayList m_list = new ArrayList();

   static public void Add(IDisposable p) { m_list.Add(p); } 

   static public void CleanUp()
   {
      for (int i=0; i<m_list.Count; i++)
      {
         IDisposable e = m_list[i] as IDisposable;
         if (e != null)
            e.Dispose(); 
      }
   }
}

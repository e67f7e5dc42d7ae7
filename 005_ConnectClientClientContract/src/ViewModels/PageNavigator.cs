/*
 * Exposes paging to a view as two assignable callbacks and a display string. GotoPreviousPage and
 * GotoNextPage only invoke whichever callback is assigned, passing a step of -1 or +1 together
 * with false, and do nothing when it is unset. The properties store values through the base
 * class's ChangeProperty under the name constants, so each constant, attribute and property name
 * must stay in step.
 */
using System;

namespace Connect.Client.ClientContract.ViewModels
{
    public class PageNavigator : NotifyPropertyChangedAbstractBase
    {
        #region Constructor
        public PageNavigator()
        {
        }

        public void GotoPreviousPage()
        {
            if(PreviousPageAction == null)
                return;
            // -1 is a relative step back. What the bool argument means is up to the assigned
            // callback.
            this.PreviousPageAction(-1, false);
        }

        public void GotoNextPage()
        {
            if (NextPageAction == null)
                return;
            this.NextPageAction(1, false);
        }
        #endregion

        #region NotifyPropertyChangedAbstractBase
        /// <summary>
        /// These strings must match the property names they label, since both ChangeProperty and
        /// PropertyChangedInfo receive them.
        /// </summary>
        public const string CurrentPageDisplayInfoPropertyName = "CurrentPageDisplayInfo";
        public const string PreviousPageActionPropertyName     = "PreviousPageAction";
        public const string NextPageActionPropertyName         = "NextPageAction";

        // Field
        private string m_currentPageDisplayInfo = String.Empty;

        private Action<int, bool> m_previousPageAction;
        private Action<int, bool> m_nextPageAction;


        [PropertyChangedInfo(CurrentPageDisplayInfoPropertyName)]
        public String CurrentPageDisplayInfo
        {
            get
            {
                return m_currentPageDisplayInfo;
            }
            set { this.ChangeProperty<String>(CurrentPageDisplayInfoPropertyName, ref m_currentPageDisplayInfo, ref value); }
        }

        [PropertyChangedInfo(PreviousPageActionPropertyName)]
        public Action<Int32, Boolean> PreviousPageAction
        {
            get
            {
                return m_previousPageAction;
            }
            set { this.ChangeProperty<Action<Int32, Boolean>>(PreviousPageActionPropertyName, ref m_previousPageAction, ref value); }
        }

        [PropertyChangedInfo(NextPageActionPropertyName)]
        public Action<Int32, Boolean> NextPageAction
        {
            get
            {
                return m_nextPageAction;
            }
            set { this.ChangeProperty<Action<Int32, Boolean>>(NextPageActionPropertyName, ref m_nextPageAction, ref value); }
        }
        #endregion
    }
}

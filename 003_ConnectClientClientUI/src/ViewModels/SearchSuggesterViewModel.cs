using System;
using System.Linq;
using Connect.Client.ClientFramework.Core.Utilities;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ProviderFramework.Currency.Interfaces;
using Connect.Client.ClientContract;
using Connect.Client.ClientContract.Helpers;
using Connect.Client.Utilities;
using System.Windows.Input;

namespace Connect.Client.ClientUI.ViewModels 
{
  /// <summary>
  /// ICommand that delegates to callbacks; when an exception handler is given, exceptions from
  /// either callback are passed to it instead of rethrown.
  /// </summary>
  internal class CommandRouter : ICommand 
  {
    private Predicate<object> m_canExecute;
    private Action<object> m_execute;
    private Action<Exception> m_exceptionHandler;

    internal CommandRouter(Predicate<object> canExecute, Action<object> execute, Action<Exception> exceptionHandler) 
    {
      m_canExecute = canExecute;
      m_execute = execute;
      m_exceptionHandler = exceptionHandler;
    }

    #region ICommand Members
    public bool CanExecute(object parameter) 
    {
      try 
      {
        return m_canExecute.Invoke(parameter);
      } 
      catch (Exception ec) 
      {
        if (m_exceptionHandler != null) 
        {
          m_exceptionHandler.Invoke(ec);
          // A failing predicate disables the command instead of enabling it.
          return false;
        } 
        else 
        {
          // With no handler the original exception propagates with its stack intact.
          throw;
        }
      }
    }

    public event EventHandler CanExecuteChanged 
    {
      // Forwarding to CommandManager.RequerySuggested lets WPF requery CanExecute on its own
      // triggers; no explicit raise exists.
      add { System.Windows.Input.CommandManager.RequerySuggested += value; }
      remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
    }

    public void Execute(object parameter) 
    {
      try 
      {
        m_execute.Invoke(parameter);
      } 
      catch (Exception ec) 
      {
        if (m_exceptionHandler != null) 
        {
          m_exceptionHandler.Invoke(ec);
        } 
        else 
        {
          throw;
        }
      }
    }     
    #endregion
  }

  /// <summary>
  /// NamedCommandRouter is a CommandRouter that allows a name to be attached to the command.
  /// </summary>
  internal class NamedCommandRouter : CommandRouter
  {
    internal NamedCommandRouter(Predicate<Object> canExecute, Action<Object> execute, Action<Exception> exceptionHandler, string name)
      : base(canExecute, execute, exceptionHandler)
    {
      Name = name;
    }

    public string Name { get; private set; }
  }

  internal class SearchHistoryState
  {
    internal string SearchString = string.Empty;
    internal System.Collections.Generic.List<IBreadcrumb> Breadcrumbs = new System.Collections.Generic.List<IBreadcrumb>();

    /// <summary>
    /// Breadcrumbs are cloned so later changes to the live trail cannot alter this recorded state;
    /// a null collection throws here.
    /// </summary>
    internal SearchHistoryState(string searchString, System.Collections.ObjectModel.ObservableCollection<IBreadcrumb> breadcrumbs)
    {
      // Null is normalized to empty so Equals can call SearchString.Equals without a null check.
      SearchString = string.IsNullOrEmpty(searchString) ? string.Empty : searchString;
      breadcrumbs.ToList().ForEach(b => Breadcrumbs.Add((IBreadcrumb)b.Clone()));
    }

    public override int GetHashCode()
    {
      // Equals is overridden but the hash stays reference based, so two equal states will usually
      // hash differently and won't match as dictionary or set keys.
      return base.GetHashCode();
    }

    /// <summary>
    /// Compares search text and breadcrumbs.
    /// </summary>
    /// <param name="obj">To compare against.</param>
    /// <returns>Whether the given object is same as this one.</returns>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      if (this.GetType() != obj.GetType())
        return false;

      SearchHistoryState other = (SearchHistoryState)obj;

      // Text comparison is ordinal and case sensitive; breadcrumbs must match in order as well as
      // content.
      return SearchString.Equals(other.SearchString) && BCCollectionEquals(other.Breadcrumbs);
    }

    private bool BCCollectionEquals(System.Collections.Generic.List<IBreadcrumb> other)
    {
      // Different lengths are never equal, which also keeps the indexed loop within both lists.
      if (Breadcrumbs.Count != other.Count)
        return false;

      for (int iBC = 0; iBC < Breadcrumbs.Count; iBC++)
      {
        if (!Breadcrumbs[iBC].Equals(other[iBC]))
          return false;
      }

      return true;
    }
  }

  /// <summary>
  /// Represents recent search.
  /// </summary>
  public class RecentSearchInfo : NotifyPropertyChangedAbstractBase, ISearchInfo
  {
    #region constants
    public const string VisibilityPropertyName = "Visibility";
    public const string SearchTermPropertyName = "SearchTerm";
    public const string IsSelectedPropertyName = "IsSelected";
    #endregion

    #region privates
    private System.Windows.Visibility m_visibility;
    private bool m_isSelected;
    private string m_searchTerm = string.Empty;
    #endregion

    public RecentSearchInfo(string searchText)
    {
      SearchText = searchText;
    }

    public RecentSearchInfo(string searchText, System.Windows.Visibility visible)
      : this(searchText)
    {
      Visibility = visible;
    }

    #region properties
    public System.Windows.Visibility Visibility
    {
      get
      {
        return m_visibility;
      }

      set
      {
        // ChangeProperty is given the property name so change notification reaches bindings on
        // Visibility.
        ChangeProperty(VisibilityPropertyName, ref m_visibility, ref value);
      }
    }

    public string SearchTerm
    {
      get
      {
        return m_searchTerm;
      }

      set
      {
        ChangeProperty(SearchTermPropertyName, ref m_searchTerm, ref value);
      }
    }

    public bool IsSelected
    {
      get
      {
        return m_isSelected;
      }

      set
      {
        ChangeProperty(IsSelectedPropertyName, ref m_isSelected, ref value);
      }
    }

    /// <summary>
    /// Only used in the context of (current) ISearchInfo functionality.
    /// </summary>
    public bool IsTied { get; set; }

    /// <summary>
    /// Only used in the context of (current) ISearchInfo functionality.
    /// </summary>
    public string SearchText { get; set; }
    #endregion
  }

  /// <summary>
  /// Facade for the ISearchSuggester functionality hosted by the provider.
  /// </summary>
  public class SearchSuggesterViewModel : NotifyPropertyChangedAbstractBase
  {
    private ISearchSuggester m_suggester;
    /// <summary>
    /// Used only to reach the active provider when a command callback throws.
    /// </summary>
    private ClientControlViewModel m_ccvmOnlyForActiveProviderExceptionHandler;

    /// <summary>
    /// Allow the client to limit the number of suggestions on the fly.
    /// </summary>
    private int m_maxSuggestions = 5;

    /// <summary>
    /// Current text of the search box.
    /// </summary>
    private string m_currentSearchText;

    public SearchSuggesterViewModel(ISearchSuggester suggester, ClientControlViewModel ccvm)
    {
      m_suggester = suggester;
      m_ccvmOnlyForActiveProviderExceptionHandler = ccvm;
      SuggestedSearches = new ObservableCollectionEx<SuggestedSearchPopupItem>();

      // Both commands are always enabled; provider exceptions go to the active provider's handler
      // instead of the UI thread.
      DoSuggestedSearchCommand = new CommandRouter(CanExecuteTrue, DoSearch, HandleProviderException);
      DeleteSuggestedSearchCommand = new CommandRouter(CanExecuteTrue, DeleteSearch, HandleProviderException);

      try
      {
        // see if the config is set to override the above default
        int maxSuggestions = int.Parse(ConfigUtil.GetApplicationSettingEXEWins("SearchSuggesterMaxSuggestions"));
        if (maxSuggestions > 0)
        {
          m_maxSuggestions = maxSuggestions;
        }
      }
      catch { }
    }

    #region properties
    /// <summary>
    /// Bound to the execute command for an individual suggested search.
    /// </summary>
    public ICommand DoSuggestedSearchCommand { get; private set; }

    /// <summary>
    /// Bound to the delete command for an individual suggested search.
    /// </summary>
    public ICommand DeleteSuggestedSearchCommand { get; private set; }

    /// <summary>
    /// VM-exposed list of searches relevant to the current text.
    /// </summary>
    public ObservableCollectionEx<SuggestedSearchPopupItem> SuggestedSearches { get; private set; }

    /// <summary>
    /// Bound to the search textbox.
    /// </summary>
    public string CurrentSearchText
    {
      get
      {
        return m_currentSearchText;
      }
      set
      {
        try
        {
          // The text is stored before the provider call, so it keeps the typed value even if the
          // lookup fails.
          m_currentSearchText = value;
          IDisplayableObject[] searches = m_suggester.GetSuggestedSearches(value, m_maxSuggestions);

          // Hold collection change notifications while the suggestions are rebuilt.
          using (ObservableCollectionEx<SuggestedSearchPopupItem>.OnCollectionChangedLock collectionLockAllSuggestions = SuggestedSearches.CreateOnCollectionChangedLock())
          {
            SuggestedSearches.Clear();
            if (searches != null)
            {
              int uiCount = 0;
              foreach (var search in searches)
              {
                // Null entries are skipped and not counted, so with a limit of 5 and results [a,
                // null, b] the list shows a and b.
                if (search != null)
                {
                  SuggestedSearches.Add(new SuggestedSearchPopupItem(m_suggester.ProviderDisplayName, search));
                  uiCount++;
                }

                if (uiCount >= m_maxSuggestions)
                  break;
              }
            }
          }
        }
        catch (Exception ec)
        {
          // The list is emptied on any failure so no stale suggestions stay on screen.
          SuggestedSearches.Clear();
          ClientLog.LogException(ec);
        }
      }
    }

    /// <summary>
    /// Returns the configured value for whether deletion is allowed.
    /// </summary>
    public bool CanDeleteSearches
    {
      get
      {
        try
        {
          return m_suggester.CanDeleteSearches();
        }
        catch (Exception ec)
        {
          ClientLog.LogException(ec);
        }

        // Deletion is reported as unavailable whenever the provider fails to answer.
        return false;
      }
    }
    #endregion

    #region methods
    /// <summary>
    /// For use as bound to "Search" text box
    /// </summary>
    /// <returns>
    /// Whether a selected item was executed.
    /// </returns>
    public bool ExecuteSelectedSearch()
    {
      // Only the first selected item is run; any later selections are ignored.
      foreach (SuggestedSearchPopupItem suggestedSearch in SuggestedSearches)
      {
        if (suggestedSearch.IsSelected)
        {
          DoSearch(suggestedSearch.Search);

          return true;
        }
      }

      // Nothing selected, read: key navigation has not begun.
      return false;
    }

    private void DoSearch(object o)
    {
      try
      {
        // A parameter that isn't an IDisplayableObject reaches the provider as null.
        m_suggester.Execute(o as IDisplayableObject);
      }
      catch (Exception ec)
      {
        ClientLog.LogException(ec);
      }
    }

    private void DeleteSearch(object o)
    {
      try
      {
        m_suggester.DeleteSearch(o as IDisplayableObject);

        // Force the deleted entry off the SuggestedSearches, if possible.
        CurrentSearchText = CurrentSearchText;
      }
      catch (Exception ec)
      {
        ClientLog.LogException(ec);
      }
    }

    private bool CanExecuteTrue(object o)
    {
      return true;
    }

    /// <summary>
    /// Ensure the client can handle "badly behaved" providers that throw unhandled exceptions from within
    /// ICommand members.
    /// 
    /// No matter what, the suspect provider was active when the exception was thrown, so use this state to
    /// drive the exception handling.
    /// </summary>
    /// <param name="ex"></param>
    private void HandleProviderException(Exception ex)
    {
      // Assumes the provider that threw is still the active one when this runs.
      m_ccvmOnlyForActiveProviderExceptionHandler.ActiveProvider.HandleProviderException(ex);
    }
    #endregion
  }
}

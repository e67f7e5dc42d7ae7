/*
 * Declares the UI contract: a client control, an admin control, and a hook that shows an exception
 * and reports completion.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace Connect.Client.ClientFramework.Core.ServiceInterfaces
{
    public interface IClientUI
    {
        UserControl ClientControl { get; }
        UserControl AdminControl { get; }
        bool DisplayException(Exception ex, Action exceptionHandlingCompleted);
    }
}

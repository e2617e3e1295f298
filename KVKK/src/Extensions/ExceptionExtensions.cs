/*
 * Shows exceptions in message boxes: validation errors as warnings and everything else as errors.
 * The overload is chosen by static type, so a ValidationException held as Exception shows as an
 * error.
 */
using KVKK.Helpers;
using KVKK.Lib.Exceptions;
using System;
using System.Windows.Forms;

namespace KVKK.Extensions
{
    public static class ExceptionExtensions
    {
        public static void ShowAsMessageBox(this Exception exception, IWin32Window parent)
        {
            MessageBoxHelper.ShowError(parent, exception.Message);
        }

        public static void ShowAsMessageBox(this ValidationException exception, IWin32Window parent)
        {
            MessageBoxHelper.ShowWarning(parent, exception.Message);
        }
    }
}

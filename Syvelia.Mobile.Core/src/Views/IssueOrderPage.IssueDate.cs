/*
 * Resets the issue date picker's allowed range to the current moment whenever its date-changed
 * event fires.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syvelia.Mobile.Core.Views
{
    public partial class IssueOrderPage : ContentPage
    {
        private void OnMinimumDateChanging(object sender, DateChangedEventArgs e)
        {
            IssueDatePicker.MinimumDate = DateTime.Now;
            // Upper bound is two days later, so Monday 10:00 allows picks through Wednesday 10:00.
            IssueDatePicker.MaximumDate = DateTime.Now.AddDays(2);
        }
    }
}

/*
 * Builds shared helpers for the App class: a static type-to-type map, a routine that reruns the
 * base start and resume handlers, an error reporter that passes exceptions to the resolved
 * ServiceBase, and a control template for a circular check mark. The template stacks an unchecked
 * ring and a checked ring with a filled dot and icon in one cell, with the templated content
 * beside them. Colors and icon size arrive through template bindings, so the control that uses the
 * template must expose bindable properties with those exact names.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Views;
using Syvelia.Mobile.Core.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Syvelia.Mobile.Core
{
    public partial class App : Application
    {
        /// <summary>
        /// Static, so one map is shared by every App instance for the life of the process.
        /// </summary>
        public static Dictionary<Type, Type> _viewModelViewDictionary = new Dictionary<Type, Type>();

        /// <summary>
        /// Calls the base OnStart and then OnResume in that order; an exception from either is
        /// caught and discarded, so a failure in OnStart also skips OnResume.
        /// </summary>
        async void RestartApplication()
        {
            try
            {
                base.OnStart();
                base.OnResume();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reports through whichever ServiceBase ViewModelLocator resolves; if resolving or
        /// reporting throws, that exception is discarded, so tracking an error never raises a new
        /// one.
        /// </summary>
        private static async void TrackError(Exception exception)
        {
            try
            {
                ViewModelLocator.Resolve<ServiceBase>().TrackError(exception);
            }
            catch (Exception)
            {
            }
        }

        internal static ControlTemplate CreateCheckTemplate()
        {
            return new ControlTemplate(() =>
            {
                var root = new Grid();
                // The name scope on the root lets the Unchecked and Checked grids be found by name
                // from the templated control.
                INameScope nameScope = new NameScope();
                NameScope.SetNameScope(root, nameScope);

                // Column 0 holds the indicator and column 1 the content presenter; both are Auto,
                // so each column sizes to its content.
                root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var uncheckedGrid = new Grid { StyleId = "Unchecked" };
                nameScope.RegisterName("Unchecked", uncheckedGrid);
                // Both state grids share column 0 and overlap, and the Checked grid, added later,
                // draws over the Unchecked one when both are visible.
                Grid.SetColumn(uncheckedGrid, 0);

                // CornerRadius 13 is half of the 26 size, so the frame renders as a circle.
                var uncheckedFrame = new Frame
                {
                    Padding = new Thickness(0),
                    CornerRadius = 13,
                    WidthRequest = 26,
                    HeightRequest = 26,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HasShadow = false
                };
                uncheckedFrame.SetBinding(VisualElement.BackgroundColorProperty, new TemplateBinding("UncheckedBackgroundColor"));
                uncheckedFrame.SetBinding(Frame.OutlineColorProperty, new TemplateBinding("UncheckedBorderColor"));
                uncheckedGrid.Children.Add(uncheckedFrame);
                root.Children.Add(uncheckedGrid);

                var checkedGrid = new Grid { StyleId = "Checked" };
                nameScope.RegisterName("Checked", checkedGrid);
                Grid.SetColumn(checkedGrid, 0);

                var checkedFrame = new Frame
                {
                    Padding = new Thickness(0),
                    CornerRadius = 13,
                    WidthRequest = 26,
                    HeightRequest = 26,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HasShadow = false,
                    BackgroundColor = Color.Transparent
                };
                checkedFrame.SetBinding(Frame.OutlineColorProperty, new TemplateBinding("CheckedBorderColor"));

                // A 20-wide dot plus a margin of 3 on each side gives 26, filling the ring
                // exactly; radius 10 of 20 keeps the dot round.
                var checkedDot = new Frame
                {
                    Margin = new Thickness(3),
                    CornerRadius = 10,
                    WidthRequest = 20,
                    HeightRequest = 20,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HasShadow = false
                };
                checkedDot.SetBinding(VisualElement.BackgroundColorProperty, new TemplateBinding("CheckedBackgroundColor"));
                // A transparent outline leaves the dot borderless, so only the outer ring shows a
                // border.
                checkedDot.SetValue(Frame.OutlineColorProperty, Color.Transparent);
                checkedFrame.Content = checkedDot;
                checkedGrid.Children.Add(checkedFrame);

                var icon = new Label
                {
                    Text = "\uE93A",
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                icon.SetDynamicResource(VisualElement.StyleProperty, "FontIconFill");
                icon.SetBinding(Label.TextColorProperty, new TemplateBinding("IconColor"));
                icon.SetBinding(Label.FontSizeProperty, new TemplateBinding("IconFontSize"));
                checkedGrid.Children.Add(icon);
                root.Children.Add(checkedGrid);

                // Shows the templated control's content to the right of the indicator.
                var presenter = new ContentPresenter { VerticalOptions = LayoutOptions.Center };
                Grid.SetColumn(presenter, 1);
                root.Children.Add(presenter);

                return root;
            });
        }
    }
}

/*
 * Fills a resource dictionary with settings and styles for dialogs, custom action sheets and
 * notifications. Plain values are added before the styles, because LookupStaticResource reads them
 * once, at build time, from this dictionary or from the application resources. DynamicResource
 * setters instead resolve when applied. The dialog button variants come from
 * CreateDialogButtonStyle, which puts shared size and corner-radius setters on top of a named base
 * style.
 */
namespace Syvelia.Mobile.Core
{
    using System.Collections.Generic;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;

    public partial class DialogsResources : Xamarin.Forms.ResourceDictionary
    {
        private void InitializeComponent()
        {
            this.Add("DialogsCloseWhenBackgroundIsClicked", false);
            this.Add("DialogsIconsSize", 22.0);
            this.Add("CustomActionSheetPositioning", LayoutOptions.End);
            this.Add("CustomActionSheetFontSize", 16.0);
            this.Add("DialogsVerticalPositioning", LayoutOptions.Center);
            this.Add("DialogsIsSeparatorVisible", true);
            this.Add("DialogsTitleFontSize", 16.0);
            this.Add("DialogsBodyFontSize", 16.0);
            this.Add("NotificationsVerticalPositioning", LayoutOptions.Start);
            this.Add("NotificationsFontSize", 14.0);
            this.Add("NotificationsIconSize", 40.0);
            this.Add("NotificationsPadding", new Thickness(20.0));

            Style style = new Style(typeof(VisualElement));
            Setter setter = new Setter();
            setter.Property = VisualElement.BackgroundColorProperty;
            setter.Value = new DynamicResource("CustomActionSheetBackgroundColor");
            style.Setters.Add(setter);
            Setter setter1 = new Setter();
            setter1.Property = UXDivers.Grial.Effects.BackgroundGradientProperty;
            setter1.Value = new DynamicResource("CustomActionSheetGradient");
            style.Setters.Add(setter1);
            this.Add("CustomActionSheetStyle", style);

            Style style1 = new Style(typeof(ListView));
            Setter setter2 = new Setter();
            setter2.Property = VisualElement.BackgroundColorProperty;
            setter2.Value = Color.Transparent;
            style1.Setters.Add(setter2);
            Setter setter3 = new Setter();
            setter3.Property = ListView.SeparatorVisibilityProperty;
            setter3.Value = SeparatorVisibility.None;
            style1.Setters.Add(setter3);
            Setter setter4 = new Setter();
            setter4.Property = ListView.RowHeightProperty;
            setter4.Value = 55;
            style1.Setters.Add(setter4);
            this.Add("CustomActionSheetListViewStyle", style1);

            Style style2 = new Style(typeof(Label));
            Setter setter5 = new Setter();
            setter5.Property = Label.TextColorProperty;
            setter5.Value = new DynamicResource("CustomActionSheetTextColor");
            style2.Setters.Add(setter5);
            Setter setter6 = new Setter();
            setter6.Property = Label.VerticalTextAlignmentProperty;
            setter6.Value = TextAlignment.Center;
            style2.Setters.Add(setter6);
            Setter setter7 = new Setter();
            setter7.Property = Label.FontSizeProperty;
            setter7.Value = LookupStaticResource("CustomActionSheetFontSize");
            style2.Setters.Add(setter7);
            Setter setter8 = new Setter();
            setter8.Property = Label.LineBreakModeProperty;
            setter8.Value = LineBreakMode.TailTruncation;
            style2.Setters.Add(setter8);
            Setter setter9 = new Setter();
            setter9.Property = Label.FontFamilyProperty;
            setter9.Value = LookupStaticResource("AppBoldFontFamily");
            style2.Setters.Add(setter9);
            Setter setter10 = new Setter();
            setter10.Property = Label.FontAttributesProperty;
            setter10.Value = FontAttributes.Bold;
            style2.Setters.Add(setter10);
            this.Add("CustomActionSheetTitleStyle", style2);

            Style style3 = new Style(typeof(Label));
            style3.BasedOn = (Style)LookupStaticResource("LabelBoldStyle");
            Setter setter11 = new Setter();
            setter11.Property = Label.TextColorProperty;
            setter11.Value = new DynamicResource("CustomActionSheetTextColor");
            style3.Setters.Add(setter11);
            Setter setter12 = new Setter();
            setter12.Property = Label.VerticalTextAlignmentProperty;
            setter12.Value = TextAlignment.Center;
            style3.Setters.Add(setter12);
            Setter setter13 = new Setter();
            setter13.Property = Label.FontSizeProperty;
            setter13.Value = LookupStaticResource("CustomActionSheetFontSize");
            style3.Setters.Add(setter13);
            Setter setter14 = new Setter();
            setter14.Property = View.HorizontalOptionsProperty;
            setter14.Value = LayoutOptions.FillAndExpand;
            style3.Setters.Add(setter14);
            Setter setter15 = new Setter();
            setter15.Property = Label.HorizontalTextAlignmentProperty;
            setter15.Value = TextAlignment.Start;
            style3.Setters.Add(setter15);
            Setter setter16 = new Setter();
            setter16.Property = View.VerticalOptionsProperty;
            setter16.Value = LayoutOptions.CenterAndExpand;
            style3.Setters.Add(setter16);
            Setter setter17 = new Setter();
            setter17.Property = Label.LineBreakModeProperty;
            setter17.Value = LineBreakMode.TailTruncation;
            style3.Setters.Add(setter17);
            this.Add("CustomActionSheetLabelStyle", style3);

            Style style4 = new Style(typeof(Label));
            style4.BasedOn = (Style)LookupStaticResource("FontIcon");
            Setter setter18 = new Setter();
            setter18.Property = Label.FontSizeProperty;
            setter18.Value = LookupStaticResource("CustomActionSheetFontSize");
            style4.Setters.Add(setter18);
            Setter setter19 = new Setter();
            setter19.Property = Label.TextColorProperty;
            setter19.Value = new DynamicResource("CustomActionSheetTextColor");
            style4.Setters.Add(setter19);
            this.Add("CustomActionSheetIconStyle", style4);

            Style style5 = new Style(typeof(Button));
            style5.BasedOn = (Style)LookupStaticResource("PrimaryActionButtonStyle");
            Setter setter24 = new Setter();
            setter24.Property = VisualElement.HeightRequestProperty;
            setter24.Value = new DynamicResource("DialogsButtonHeightRequest");
            style5.Setters.Add(setter24);
            Setter setter25 = new Setter();
            setter25.Property = Button.CornerRadiusProperty;
            setter25.Value = new DynamicResource("DialogsButtonCornerRadius");
            style5.Setters.Add(setter25);
            Setter setter26 = new Setter();
            setter26.Property = VisualElement.WidthRequestProperty;
            setter26.Value = new DynamicResource("DialogsButtonWidthRequest");
            style5.Setters.Add(setter26);
            Setter setter27 = new Setter();
            setter27.Property = View.MarginProperty;
            setter27.Value = new DynamicResource("DialogsButtonMargin");
            style5.Setters.Add(setter27);
            this.Add("DialogPrimaryActionButtonStyle", style5);

            this.Add("DialogSecondaryActionButtonStyle", CreateDialogButtonStyle("SecondaryActionButtonStyle"));
            this.Add("DialogSaveButtonStyle", CreateDialogButtonStyle("SaveButtonStyle"));
            this.Add("DialogDeleteButtonStyle", CreateDialogButtonStyle("DeleteButtonStyle"));
            this.Add("DialogOutlineInverseButtonStyle", CreateDialogButtonStyle("OutlineInverseButtonStyle"));
            this.Add("DialogOutlineButtonStyle", CreateDialogButtonStyle("OutlineButtonStyle"));
            this.Add("DialogPrimaryActionOutlineButtonStyle", CreateDialogButtonStyle("PrimaryActionOutlineButtonStyle"));
            this.Add("DialogSecondaryActionOutlineButtonStyle", CreateDialogButtonStyle("SecondaryActionOutlineButtonStyle"));
            this.Add("DialogSaveOutlineButtonStyle", CreateDialogButtonStyle("SaveOutlineButtonStyle"));
            this.Add("DialogDeleteOutlineButtonStyle", CreateDialogButtonStyle("DeleteOutlineButtonStyle"));
        }

        private Style CreateDialogButtonStyle(string basedOnKey)
        {
            Style style = new Style(typeof(Button));
            style.BasedOn = (Style)LookupStaticResource(basedOnKey);
            Setter heightSetter = new Setter();
            heightSetter.Property = VisualElement.HeightRequestProperty;
            heightSetter.Value = new DynamicResource("DialogsButtonHeightRequest");
            style.Setters.Add(heightSetter);
            Setter cornerRadiusSetter = new Setter();
            cornerRadiusSetter.Property = Button.CornerRadiusProperty;
            cornerRadiusSetter.Value = new DynamicResource("DialogsButtonCornerRadius");
            style.Setters.Add(cornerRadiusSetter);
            Setter widthSetter = new Setter();
            widthSetter.Property = VisualElement.WidthRequestProperty;
            widthSetter.Value = new DynamicResource("DialogsButtonWidthRequest");
            style.Setters.Add(widthSetter);
            return style;
        }

        private object LookupStaticResource(string key)
        {
            if (this.TryGetValue(key, out var value))
                return value;
            // Base styles such as FontIcon must already be in the application resources when this
            // runs, or the lookup throws.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}

using Syvelia.Mobile.Core.ViewModels.Base;
using Syvelia.Mobile.Core.Views;
using System;
using System.Globalization;
using System.Reflection ;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Syvelia.Mobile.Core.Services
{
    /// <summary>
    /// Navigation service.
    /// </summary>
    public class NavigationService : INavigationService
    {
        #region Constructors

        /// <summary>
        /// Gets the form navigation.
        /// </summary>
        /// <value>The form navigation.</value>
        private INavigation FormsNavigation
        {
            get
            {
                // Tries the most specific stack first: the selected tab of a tabbed root, then the
                // selected tab inside a master-detail's detail, then the detail itself, then the
                // root page.
                INavigation navigation = (Application.Current.MainPage as TabbedPage)?.CurrentPage?.Navigation;

                
                if (navigation == null)
                {
                    navigation = ((Application.Current.MainPage as MasterDetailPage)?.Detail as TabbedPage)?.CurrentPage?.Navigation ?? (Application.Current.MainPage as MasterDetailPage)?.Detail?.Navigation ?? Application.Current.MainPage.Navigation;
                }

                return navigation;;
            }

        }

        /// <summary>
        /// Gets or sets the detail page.
        /// </summary>
        /// <value>The detail page.</value>
        private Page DetailPage
        {
            get
            {
                // On a root without a side menu the root page itself counts as the detail; the
                // setter still requires a master-detail root.
                return (Application.Current.MainPage as MasterDetailPage)?.Detail ?? Application.Current.MainPage;
            }
            set
            {
                (Application.Current.MainPage as MasterDetailPage).Detail = value;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Switchs the detail page.
        /// </summary>
        /// <returns>The detail page.</returns>
        /// <param name="viewModel">View model.</param>
        public Page SwitchDetailPage(ViewModelBase viewModel)
        {
            Page page = InstantiateView(viewModel);

            (Application.Current.MainPage as MasterDetailPage).IsPresented = false;

            // A tabbed page is set as detail as it is, because each tab keeps its own navigation
            // stack; any other page is wrapped so it gets a navigation bar.
            var navPage = page is TabbedPage ? page : new CustomNavigationPage(page)
            {
                BarTextColor = Color.White
            };

            DetailPage = navPage;

            return navPage;
        }

        /// <summary>
        /// Switchs the detail page.
        /// </summary>
        /// <param name="initialize">Initialize.</param>
        public void SwitchDetailPage<T>(object initialize = null) where T : ViewModelBase
        {
            T viewModel = ViewModelLocator.Resolve<T>();
            // The task is not awaited, so the detail page can be shown before initialization
            // finishes, and an exception from it is never seen here.
            viewModel.InitializeAsync(initialize);
            SwitchDetailPage(viewModel);
        }

        /// <summary>
        /// Pops the async.
        /// </summary>
        /// <returns>The async.</returns>
        public async Task PopAsync()
        {
            await FormsNavigation.PopAsync();
        }

        /// <summary>
        /// Pops the modal async.
        /// </summary>
        /// <returns>The modal async.</returns>
        public async Task PopModalAsync()
        {
            await FormsNavigation.PopModalAsync();
        }

        /// <summary>
        /// Pops to root async.
        /// </summary>
        /// <param name="animate">If set to <c>true</c> animate.</param>
        public async Task PopToRootAsync(bool animate)
        {
            await FormsNavigation.PopToRootAsync(animate);
        }

        /// <summary>
        /// Pushs the async.
        /// </summary>
        /// <returns>The async.</returns>
        /// <param name="viewModel">View model.</param>
        public async Task PushAsync(ViewModelBase viewModel)
        {
            var page = InstantiateView(viewModel);
            // Only this push path sets the binding context; the modal path and SwitchDetailPage
            // leave it to the page itself.
            page.BindingContext = viewModel;
            await FormsNavigation.PushAsync(page);
        }

        /// <summary>
        /// Pushs the modal async.
        /// </summary>
        /// <returns>The modal async.</returns>
        /// <param name="viewModel">View model.</param>
        public async Task PushModalAsync(ViewModelBase viewModel)
        {
            var page = InstantiateView(viewModel);
            var navigationPage = new CustomNavigationPage(page);

            await FormsNavigation.PushModalAsync(navigationPage);
        }

        /// <summary>
        /// Pushs the async.
        /// </summary>
        /// <param name="navigationData">Navigation data.</param>
        public async Task PushAsync<T>(object navigationData = null) where T : ViewModelBase
        {
            var viewModel = ViewModelLocator.Resolve<T>();
            // Any failure while initializing or pushing is swallowed here and only the busy flag
            // is cleared, so the caller always sees success.
            try
            {
                (Application.Current.MainPage as MasterDetailPage).IsPresented = false;
                await viewModel.InitializeAsync(navigationData);

                await PushAsync(viewModel);
            }
            catch (Exception)
            {
                viewModel.IsBusy = false;
            }
        }

        /// <summary>
        /// Pushs the modal async.
        /// </summary>
        /// <param name="initialize">Initialize.</param>
        public async Task PushModalAsync<T>(Action<T> initialize = null) where T : ViewModelBase
        {
            var viewModel = ViewModelLocator.Resolve<T>();
            // Initialization runs with null data, and the caller's initialize callback runs only
            // after it, so the callback can overwrite what initialization set.
            await viewModel.InitializeAsync(null);

            initialize?.Invoke(viewModel);

            await PushModalAsync(viewModel);
        }
        #endregion

        /// <summary>
        /// Instantiates the view.
        /// </summary>
        /// <returns>The view.</returns>
        /// <param name="viewModel">View model.</param>
        private Page InstantiateView(ViewModelBase viewModel)
        {
            Type viewModelType = viewModel.GetType();
            // CreatePage already builds an instance, but only its type is kept and a second
            // instance is created here, so every page constructor runs twice per navigation.
            return Activator.CreateInstance(CreatePage(viewModelType).GetType()) as Page;
        }

        /// <summary>
        /// Gets the type of the page for view model.
        /// </summary>
        /// <returns>The page type for view model.</returns>
        /// <param name="viewModelType">View model type.</param>
        private Type GetPageTypeForViewModel(Type viewModelType)
        {
            // Maps by naming convention only: "X.ViewModels.LoginViewModel" becomes
            // "X.Views.LoginPage". Every "ViewModel" in the full name is removed, namespace
            // segments included, so a page must live under the matching namespace.
            string viewName = viewModelType.FullName.Replace(".ViewModels", ".Views").Replace("ViewModel", string.Empty) + "Page";
            var viewModelAssemblyName = viewModelType.GetTypeInfo().Assembly.FullName;
            // The lookup is limited to the view model's own assembly, so pages in any other
            // assembly are not found and this returns null.
            var viewNameAsString = string.Format(CultureInfo.InvariantCulture, "{0}, {1}", viewName, viewModelAssemblyName);
            return Type.GetType(viewNameAsString);
        }

        /// <summary>
        /// Creates the page.
        /// </summary>
        /// <returns>The page.</returns>
        /// <param name="viewModelType">View model type.</param>
        private Page CreatePage(Type viewModelType)
        {
            Type pageType = GetPageTypeForViewModel(viewModelType);
            if (pageType == null)
            {
                throw new Exception($"Cannot locate page type for {viewModelType}");
            }
            return Activator.CreateInstance(pageType) as Page;
        }
    }
}

/*
 * A templated control that lists AuthenticationServices in an ItemsControl and opens its embedded
 * XamAccessControl for whichever item the user taps. Both template parts must exist; if either is
 * missing, OnApplyTemplate wires nothing and the catalog stays inert. Tap handlers are attached
 * once, on the ItemsControl's first Loaded, to the containers generated at that moment. The access
 * control's three authentication events are re-raised from the catalog with their original sender
 * and arguments.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// Represents a collections or services for the access control.
    /// </summary>
    [TemplatePart(Name = XamAccessControlName, Type = typeof(XamAccessControl))]
    [TemplatePart(Name = AuthenticationServicesItemsControlName, Type = typeof(ItemsControl))]
    public class XamAccessControlCatalog : Control
    {
        #region Members

        /// <summary>
        /// These names must match the x:Name values of the parts in the control template.
        /// </summary>
        private const string AuthenticationServicesItemsControlName = "AuthenticationServicesItemsControl";
        private const string XamAccessControlName = "XamAccessControl";
        
        /// <summary>
        /// Null until OnApplyTemplate finds the part. The event handlers below assume it is set.
        /// </summary>
        private ItemsControl _authenticationSettingsItemsControl;
        private XamAccessControl _xamAccessControl;

        /// <summary>
        /// Identifies the <see cref="AuthenticationServices"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AuthenticationServicesProperty =
            DependencyProperty.Register("AuthenticationServices",
            typeof(List<AuthenticationService>),
                typeof(XamAccessControlCatalog),
                new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="AuthenticationServiceItemTemplate"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty AuthenticationServiceItemTemplateProperty =
            DependencyProperty.Register("AuthenticationServiceItemTemplate",
            typeof(DataTemplate),
                typeof(XamAccessControlCatalog),
                new PropertyMetadata(null));

        #endregion Members

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="XamAccessControlCatalog"/> class.
        /// </summary>
        public XamAccessControlCatalog()
        {
            // Points the control at its default style, which supplies the template holding both
            // parts.
            this.DefaultStyleKey = typeof(XamAccessControlCatalog);

            // The metadata default is null, so each instance gets its own list and services can be
            // added without assigning a collection first.
            this.AuthenticationServices = new List<AuthenticationService>();
        }

        #endregion Construction

        #region Properties

        #region Public

        /// <summary>
        /// Gets or sets a collection of services that will be listed inside teh catalog.
        /// </summary>
        /// <value>The <see cref="AuthenticationService"/> collection.</value>
        public List<AuthenticationService> AuthenticationServices
        {
            get { return (List<AuthenticationService>)GetValue(AuthenticationServicesProperty); }
            set { SetValue(AuthenticationServicesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the datatemplate to use for each service.
        /// </summary>
        /// <value>The <see cref="DataTemplate"/> to use for each service.</value>
        public DataTemplate AuthenticationServiceItemTemplate
        {
            get { return (DataTemplate)GetValue(AuthenticationServiceItemTemplateProperty); }
            set { SetValue(AuthenticationServiceItemTemplateProperty, value); }
        }

        #endregion //Public

        #endregion //Properties

        #region Public

        #region Events

        #region AuthenticationCompleted

        /// <summary>
        /// Occurs when the authentication was completed.
        /// </summary>
        public event EventHandler<AuthenticationCompletedEventArgs> AuthenticationCompleted;
        #endregion //AuthenticationCompleted

        #region AuthenticationDenied

        /// <summary>
        /// Occurs when the authentication was denied.
        /// </summary>
        public event EventHandler<AuthenticationDeniedEventArgs> AuthenticationDenied;
        #endregion //AuthenticationDenied

        #region AuthenticationException

        /// <summary>
        /// Occurs when the authentication threw an exception.
        /// </summary>
        public event EventHandler<AuthenticationExceptionEventArgs> AuthenticationException;
        #endregion //AuthenticationException

        #endregion //Events

        #region Methods

        #region OnApplyTemplate

        /// <summary>
        /// Called when the template is applied.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The "as" casts give null when a part is missing or has the wrong type.
            _authenticationSettingsItemsControl = GetTemplateChild(AuthenticationServicesItemsControlName) as ItemsControl;
            _xamAccessControl = GetTemplateChild(XamAccessControlName) as XamAccessControl;
            

            // Stops here without subscribing, so taps and events stay unwired.
            if (_authenticationSettingsItemsControl == null || _xamAccessControl == null)
            {
                return;
            }
            
            // Containers only exist once the ItemsControl has loaded, so tap wiring waits for this
            // event.
            _authenticationSettingsItemsControl.Loaded += OnItemsControlLoaded;

            // These subscriptions forward the access control's outcomes to the catalog's public
            // events.
            _xamAccessControl.AuthenticationCompleted += AccessControlAuthenticationCompleted;
            _xamAccessControl.AuthenticationDenied += AccessControlAuthenticationDenied;
            _xamAccessControl.AuthenticationException += AccessControlAuthenticationException;

            
        }

        #endregion //OnApplyTemplate

        #endregion //Methods

        #endregion //Public

        #region Private

        #region Methods

        private void OpenAuthentication(AuthenticationService authenticationService)
        {
            // The service is set before IsOpen, so the control opens with the chosen provider.
            _xamAccessControl.AuthenticationService = authenticationService;

            _xamAccessControl.IsOpen = true;
        }

        #endregion //Methods
        #endregion //Private

        #region Event Handlers

        private void OnItemsControlLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes at once, so handlers are attached only on the first load. Containers
            // generated later get no Tap handler.
            _authenticationSettingsItemsControl.Loaded -= OnItemsControlLoaded;

            var generator = _authenticationSettingsItemsControl.ItemContainerGenerator;

            if (generator != null)
            {
                // Indexes run over AuthenticationServices, and containers not yet generated come
                // back null and are skipped.
                for (int i = 0; i < AuthenticationServices.Count; i++)
                {
                    var itemContent = generator.ContainerFromIndex(i) as UIElement;

                    if (itemContent != null)
                    {
                        itemContent.Tap += OnItemTab;
                    }
                }
            }
        }

        private void OnItemTab(object sender, GestureEventArgs e)
        {
            var generator = _authenticationSettingsItemsControl.ItemContainerGenerator;

            if (generator != null)
            {
                // Maps the tapped container back to its data item, which must be an
                // AuthenticationService for the cast to succeed.
                var authService = (AuthenticationService)generator.ItemFromContainer((DependencyObject)sender);
                OpenAuthentication(authService);
            }
        }

        private void AccessControlAuthenticationException(object sender, AuthenticationExceptionEventArgs e)
        {
            if (AuthenticationException != null)
            {
                // The sender passed on is the inner XamAccessControl, not the catalog.
                AuthenticationException(sender, e);
            }
        }

        private void AccessControlAuthenticationDenied(object sender, AuthenticationDeniedEventArgs e)
        {
            // Raised only when a handler is attached; otherwise the denial is dropped.
            if (AuthenticationDenied != null)
            {
                AuthenticationDenied(sender, e);
            }
        }

        private void AccessControlAuthenticationCompleted(object sender, AuthenticationCompletedEventArgs e)
        {
            // Raised only when a handler is attached; the event arguments pass through unchanged.
            if (AuthenticationCompleted != null)
            {
                AuthenticationCompleted(sender, e);
            }
        }

        #endregion //Event Handlers
    }
}

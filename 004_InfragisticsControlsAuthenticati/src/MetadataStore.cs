/*
 * Builds the design-time attribute table for the authentication controls assembly. A single
 * property getter looks up each public type of that assembly by its full name. It gives every type
 * a toolbox browsable flag and gives chosen properties a localized description and a display name.
 * Three control types also receive category attributes and extra attributes from a Utility helper.
 * All entries accumulate in one AttributeTableBuilder created per call, a private hook adds its
 * entries to the same builder last, and CreateTable turns the builder into the returned table.
 * Before any lookup, the getter checks the host process name and passes the assembly to
 * Utility.SendWebRequest with a fixed label.
 */
namespace Infragistics.Controls.AuthenticationDesign
{
    #region Using

    using System;
    using System.Windows;
    using System.Windows.Markup;
    using System.ComponentModel;
    using Microsoft.Windows.Design;
    using Microsoft.Windows.Design.Metadata;
    using Microsoft.Windows.Design.Features;
    using Microsoft.Windows.Design.PropertyEditing;
    using System.Diagnostics;

    #endregion //Using

    /// <summary>
    /// Implements IProvideAttributeTable from the Microsoft.Windows.Design metadata API, so the
    /// designer reads attributes through the AttributeTable property. The class holds no fields, so
    /// nothing built for one query is kept for the next and every read repeats the whole build.
    /// </summary>
    internal class MetadataStore : IProvideAttributeTable
    {
        #region AddCustomAttributes
        /// <summary>
        /// Receives the shared builder after every entry in the getter has been added and just
        /// before CreateTable runs. Anything added here therefore goes into the same returned table
        /// and can target any type the getter already registered.
        /// </summary>
        private void AddCustomAttributes(AttributeTableBuilder builder)
        {
        } 
        #endregion

        #region AttributeTable

        /// <summary>
        /// Builds and returns a new table on every get because nothing is cached. A caller that
        /// reads this property repeatedly pays each time for the process check, the
        /// Utility.SendWebRequest call and every reflection lookup below.
        /// </summary>
        public AttributeTable AttributeTable
        {
            get
            {
                // Compares the main module file name of the current process with devenv.exe using
                // the default ordinal, case-sensitive string Equals, so a module reported as
                // DEVENV.EXE gives false. The result feeds the toolbox browsable flag of every
                // type registered below.
                bool isVS = Process.GetCurrentProcess().MainModule.ModuleName.Equals("devenv.exe");

                // One builder collects the attributes for all types and members. Entries are added
                // in the order the regions appear, and the private hook adds its entries after all
                // of them.
                AttributeTableBuilder builder = new AttributeTableBuilder();

                #region XamAccessControlCatalog

                // t is reassigned at the start of each region and then used by every call in that
                // region. A region that skipped the reassignment would attach its attributes to
                // the type from the previous region.
                Type t;
                // Takes the assembly from a type it contains, and every later GetType call
                // searches only this assembly. Each full name below must therefore name a type
                // compiled into that same assembly.
                var assemblyXamAccessControlCatalog = typeof (Infragistics.Controls.Authentication.XamAccessControlCatalog).Assembly;

                // Runs once per get, before any type lookup, with the assembly and the label Read
                // attributes. Because it comes first, an exception thrown from it would stop the
                // table from being built at all.
                Utility.SendWebRequest(new RequestData(assemblyXamAccessControlCatalog, "Read attributes"));

                #region ApplicationSettings
                // Assembly.GetType with only a name argument is case-sensitive and returns null
                // instead of throwing when no type matches. The namespace and type name strings
                // here and below must track any rename in the runtime assembly exactly.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.ApplicationSettings");
                // The browsable flag can be true only when isVS is false and the second operand
                // also holds. The same expression is copied into every type region below, so
                // changing the rule means editing each copy.
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                // Member attributes are keyed by the property name string, which must match the
                // runtime property. The description text comes from a resource key built as
                // TypeName_PropertyName_Property, here ApplicationSettings_ClientId_Property,
                // while the display name is simply the literal property name.
                builder.AddCustomAttributes(t, "ClientId"
                    , new DescriptionAttribute(SR.GetString("ApplicationSettings_ClientId_Property"))
                    , new DisplayNameAttribute("ClientId"));

                builder.AddCustomAttributes(t, "RedirectUri"
                    , new DescriptionAttribute(SR.GetString("ApplicationSettings_RedirectUri_Property"))
                    , new DisplayNameAttribute("RedirectUri"));

                builder.AddCustomAttributes(t, "Scopes"
                    , new DescriptionAttribute(SR.GetString("ApplicationSettings_Scopes_Property"))
                    , new DisplayNameAttribute("Scopes"));

                // ClientSecret follows the same pattern, with the key
                // ApplicationSettings_ClientSecret_Property. Adding a property to this type means
                // adding both a call here and a matching resource entry.
                builder.AddCustomAttributes(t, "ClientSecret"
                    , new DescriptionAttribute(SR.GetString("ApplicationSettings_ClientSecret_Property"))
                    , new DisplayNameAttribute("ClientSecret"));
                #endregion 

                #region AuthenticationResult
                // AuthenticationResult shares AuthenticationToken, AuthenticationTokenSecret,
                // Expires, UserData and UserId with OAuthAuthenticationResult further down. Each
                // type reads its own resource keys, so the two can show different descriptions for
                // the same property name.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.AuthenticationResult");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "AuthenticationToken"
                    , new DescriptionAttribute(SR.GetString("AuthenticationResult_AuthenticationToken_Property"))
                    , new DisplayNameAttribute("AuthenticationToken"));

                builder.AddCustomAttributes(t, "AuthenticationTokenSecret"
                    , new DescriptionAttribute(SR.GetString("AuthenticationResult_AuthenticationTokenSecret_Property"))
                    , new DisplayNameAttribute("AuthenticationTokenSecret"));

                builder.AddCustomAttributes(t, "Expires"
                    , new DescriptionAttribute(SR.GetString("AuthenticationResult_Expires_Property"))
                    , new DisplayNameAttribute("Expires"));

                builder.AddCustomAttributes(t, "UserData"
                    , new DescriptionAttribute(SR.GetString("AuthenticationResult_UserData_Property"))
                    , new DisplayNameAttribute("UserData"));

                builder.AddCustomAttributes(t, "UserId"
                    , new DescriptionAttribute(SR.GetString("AuthenticationResult_UserId_Property"))
                    , new DisplayNameAttribute("UserId"));

                // AuthenticationService here is a property of AuthenticationResult. It uses the
                // key AuthenticationResult_AuthenticationService_Property and is separate from the
                // AuthenticationService type registered later.
                builder.AddCustomAttributes(t, "AuthenticationService"
                    , new DescriptionAttribute(SR.GetString("AuthenticationResult_AuthenticationService_Property"))
                    , new DisplayNameAttribute("AuthenticationService"));
                #endregion 

                #region AuthenticationCompletedEventArgs
                // Each event argument type registers one property, and its resource key starts
                // with the event args type name. For example, this one uses
                // AuthenticationCompletedEventArgs_AuthenticationResult_Property.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.AuthenticationCompletedEventArgs");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "AuthenticationResult"
                    , new DescriptionAttribute(SR.GetString("AuthenticationCompletedEventArgs_AuthenticationResult_Property"))
                    , new DisplayNameAttribute("AuthenticationResult"));
                #endregion 

                #region AuthenticationDeniedEventArgs
                // The property name AuthenticationDeniedResult matches the name of the type
                // registered later. The two are separate entries: this one is attached to the
                // event args type.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.AuthenticationDeniedEventArgs");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "AuthenticationDeniedResult"
                    , new DescriptionAttribute(SR.GetString("AuthenticationDeniedEventArgs_AuthenticationDeniedResult_Property"))
                    , new DisplayNameAttribute("AuthenticationDeniedResult"));
                #endregion 

                #region AuthenticationExceptionEventArgs
                // Exception is also registered on OAuthAuthenticationResult below, under the key
                // OAuthAuthenticationResult_Exception_Property. This entry is attached to the
                // event args type only.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.AuthenticationExceptionEventArgs");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "Exception"
                    , new DescriptionAttribute(SR.GetString("AuthenticationExceptionEventArgs_Exception_Property"))
                    , new DisplayNameAttribute("Exception"));
                #endregion 

                #region JsonObject
                // JsonObject sits in a deeper namespace, Protocol.Json.Facebook, unlike most other
                // types here. Its full name must include that path for GetType to find it, and its
                // four members use keys such as JsonObject_Count_Property.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.Protocol.Json.Facebook.JsonObject");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "Keys"
                    , new DescriptionAttribute(SR.GetString("JsonObject_Keys_Property"))
                    , new DisplayNameAttribute("Keys"));

                builder.AddCustomAttributes(t, "Values"
                    , new DescriptionAttribute(SR.GetString("JsonObject_Values_Property"))
                    , new DisplayNameAttribute("Values"));

                builder.AddCustomAttributes(t, "Count"
                    , new DescriptionAttribute(SR.GetString("JsonObject_Count_Property"))
                    , new DisplayNameAttribute("Count"));

                builder.AddCustomAttributes(t, "IsReadOnly"
                    , new DescriptionAttribute(SR.GetString("JsonObject_IsReadOnly_Property"))
                    , new DisplayNameAttribute("IsReadOnly"));
                #endregion 

                #region SimpleJson
                // SimpleJson receives only the toolbox flag, and no member of it gets a
                // description or display name here.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.Protocol.Json.SimpleJson");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );
                #endregion 

                #region GoogleAuthenticationProvider
                // The provider types register the same property names under their own keys. For
                // example, Name here uses GoogleAuthenticationProvider_Name_Property, while the
                // base type below uses AuthenticationProviderBase_Name_Property, so each entry is
                // attached to the type named in its region.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.GoogleAuthenticationProvider");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "Name"
                    , new DescriptionAttribute(SR.GetString("GoogleAuthenticationProvider_Name_Property"))
                    , new DisplayNameAttribute("Name"));

                builder.AddCustomAttributes(t, "AuthenticationClient"
                    , new DescriptionAttribute(SR.GetString("GoogleAuthenticationProvider_AuthenticationClient_Property"))
                    , new DisplayNameAttribute("AuthenticationClient"));

                builder.AddCustomAttributes(t, "AuthenticationProviderEnum"
                    , new DescriptionAttribute(SR.GetString("GoogleAuthenticationProvider_AuthenticationProviderEnum_Property"))
                    , new DisplayNameAttribute("AuthenticationProviderEnum"));

                builder.AddCustomAttributes(t, "OAuth2ProviderSettings"
                    , new DescriptionAttribute(SR.GetString("GoogleAuthenticationProvider_OAuth2ProviderSettings_Property"))
                    , new DisplayNameAttribute("OAuth2ProviderSettings"));
                #endregion 

                #region AuthenticationProviderBase
                // Description and Icon are registered only on this base type. The derived
                // providers register Name, AuthenticationClient, AuthenticationProviderEnum and
                // one settings property each, but not these two.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.AuthenticationProviderBase");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "AuthenticationClient"
                    , new DescriptionAttribute(SR.GetString("AuthenticationProviderBase_AuthenticationClient_Property"))
                    , new DisplayNameAttribute("AuthenticationClient"));

                builder.AddCustomAttributes(t, "Name"
                    , new DescriptionAttribute(SR.GetString("AuthenticationProviderBase_Name_Property"))
                    , new DisplayNameAttribute("Name"));

                builder.AddCustomAttributes(t, "AuthenticationProviderEnum"
                    , new DescriptionAttribute(SR.GetString("AuthenticationProviderBase_AuthenticationProviderEnum_Property"))
                    , new DisplayNameAttribute("AuthenticationProviderEnum"));

                builder.AddCustomAttributes(t, "Description"
                    , new DescriptionAttribute(SR.GetString("AuthenticationProviderBase_Description_Property"))
                    , new DisplayNameAttribute("Description"));

                builder.AddCustomAttributes(t, "Icon"
                    , new DescriptionAttribute(SR.GetString("AuthenticationProviderBase_Icon_Property"))
                    , new DisplayNameAttribute("Icon"));
                #endregion 

                #region AuthenticationSettings
                // AuthenticationSettings links a provider and an ApplicationSettings value. Both
                // property names here match type names registered elsewhere in this getter, but
                // these entries describe the properties of this type only.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.AuthenticationSettings");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "AuthenticationProvider"
                    , new DescriptionAttribute(SR.GetString("AuthenticationSettings_AuthenticationProvider_Property"))
                    , new DisplayNameAttribute("AuthenticationProvider"));

                builder.AddCustomAttributes(t, "ApplicationSettings"
                    , new DescriptionAttribute(SR.GetString("AuthenticationSettings_ApplicationSettings_Property"))
                    , new DisplayNameAttribute("ApplicationSettings"));

                builder.AddCustomAttributes(t, "AuthenticationProviderEnum"
                    , new DescriptionAttribute(SR.GetString("AuthenticationSettings_AuthenticationProviderEnum_Property"))
                    , new DisplayNameAttribute("AuthenticationProviderEnum"));
                #endregion 

                #region OAuthAuthenticationResult
                // OAuthAuthenticationResult registers the widest set of members in this group,
                // adding RefreshToken, Success, Error, ErrorDescription and Exception to the
                // fields it shares with AuthenticationResult.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.Protocol.OAuthAuthenticationResult");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "AuthenticationToken"
                    , new DescriptionAttribute(SR.GetString("OAuthAuthenticationResult_AuthenticationToken_Property"))
                    , new DisplayNameAttribute("AuthenticationToken"));

                builder.AddCustomAttributes(t, "AuthenticationTokenSecret"
                    , new DescriptionAttribute(SR.GetString("OAuthAuthenticationResult_AuthenticationTokenSecret_Property"))
                    , new DisplayNameAttribute("AuthenticationTokenSecret"));

                builder.AddCustomAttributes(t, "Expires"
                    , new DescriptionAttribute(SR.GetString("OAuthAuthenticationResult_Expires_Property"))
                    , new DisplayNameAttribute("Expires"));

                builder.AddCustomAttributes(t, "RefreshToken"
                    , new DescriptionAttribute(SR.GetString("OAuthAuthenticationResult_RefreshToken_Property"))
                    , new DisplayNameAttribute("RefreshToken"));

                builder.AddCustomAttributes(t, "UserData"
                    , new DescriptionAttribute(SR.GetString("OAuthAuthenticationResult_UserData_Property"))
                    , new DisplayNameAttribute("UserData"));

                builder.AddCustomAttributes(t, "Success"
                    , new DescriptionAttribute(SR.GetString("OAuthAuthenticationResult_Success_Property"))
                    , new DisplayNameAttribute("Success"));

                builder.AddCustomAttributes(t, "Error"
                    , new DescriptionAttribute(SR.GetString("OAuthAuthenticationResult_Error_Property"))
                    , new DisplayNameAttribute("Error"));

                builder.AddCustomAttributes(t, "ErrorDescription"
                    , new DescriptionAttribute(SR.GetString("OAuthAuthenticationResult_ErrorDescription_Property"))
                    , new DisplayNameAttribute("ErrorDescription"));

                builder.AddCustomAttributes(t, "UserId"
                    , new DescriptionAttribute(SR.GetString("OAuthAuthenticationResult_UserId_Property"))
                    , new DisplayNameAttribute("UserId"));

                builder.AddCustomAttributes(t, "Exception"
                    , new DescriptionAttribute(SR.GetString("OAuthAuthenticationResult_Exception_Property"))
                    , new DisplayNameAttribute("Exception"));
                #endregion 

                #region Credentials
                // Credentials registers a subset of the OAuth result members, without
                // AuthenticationTokenSecret or any error fields, and uses keys that start with
                // Credentials_.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.Protocol.Credentials");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "AuthenticationToken"
                    , new DescriptionAttribute(SR.GetString("Credentials_AuthenticationToken_Property"))
                    , new DisplayNameAttribute("AuthenticationToken"));

                builder.AddCustomAttributes(t, "Expires"
                    , new DescriptionAttribute(SR.GetString("Credentials_Expires_Property"))
                    , new DisplayNameAttribute("Expires"));

                builder.AddCustomAttributes(t, "RefreshToken"
                    , new DescriptionAttribute(SR.GetString("Credentials_RefreshToken_Property"))
                    , new DisplayNameAttribute("RefreshToken"));

                builder.AddCustomAttributes(t, "UserData"
                    , new DescriptionAttribute(SR.GetString("Credentials_UserData_Property"))
                    , new DisplayNameAttribute("UserData"));

                builder.AddCustomAttributes(t, "UserId"
                    , new DescriptionAttribute(SR.GetString("Credentials_UserId_Property"))
                    , new DisplayNameAttribute("UserId"));
                #endregion 

                #region TwitterAuthenticationProvider
                // Twitter registers OAuth1ProviderSettings, whereas the Google, LiveId and
                // Facebook providers register OAuth2ProviderSettings. This matches the settings
                // property each of the OAuth1 and OAuth2 base types registers further down.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.TwitterAuthenticationProvider");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "Name"
                    , new DescriptionAttribute(SR.GetString("TwitterAuthenticationProvider_Name_Property"))
                    , new DisplayNameAttribute("Name"));

                builder.AddCustomAttributes(t, "AuthenticationClient"
                    , new DescriptionAttribute(SR.GetString("TwitterAuthenticationProvider_AuthenticationClient_Property"))
                    , new DisplayNameAttribute("AuthenticationClient"));

                builder.AddCustomAttributes(t, "AuthenticationProviderEnum"
                    , new DescriptionAttribute(SR.GetString("TwitterAuthenticationProvider_AuthenticationProviderEnum_Property"))
                    , new DisplayNameAttribute("AuthenticationProviderEnum"));

                builder.AddCustomAttributes(t, "OAuth1ProviderSettings"
                    , new DescriptionAttribute(SR.GetString("TwitterAuthenticationProvider_OAuth1ProviderSettings_Property"))
                    , new DisplayNameAttribute("OAuth1ProviderSettings"));
                #endregion 

                #region LiveIdAuthenticationProvider
                // LiveIdAuthenticationProvider has the same member set as the Google and Facebook
                // providers, with keys that start with LiveIdAuthenticationProvider_.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.LiveIdAuthenticationProvider");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "Name"
                    , new DescriptionAttribute(SR.GetString("LiveIdAuthenticationProvider_Name_Property"))
                    , new DisplayNameAttribute("Name"));

                builder.AddCustomAttributes(t, "AuthenticationClient"
                    , new DescriptionAttribute(SR.GetString("LiveIdAuthenticationProvider_AuthenticationClient_Property"))
                    , new DisplayNameAttribute("AuthenticationClient"));

                builder.AddCustomAttributes(t, "AuthenticationProviderEnum"
                    , new DescriptionAttribute(SR.GetString("LiveIdAuthenticationProvider_AuthenticationProviderEnum_Property"))
                    , new DisplayNameAttribute("AuthenticationProviderEnum"));

                builder.AddCustomAttributes(t, "OAuth2ProviderSettings"
                    , new DescriptionAttribute(SR.GetString("LiveIdAuthenticationProvider_OAuth2ProviderSettings_Property"))
                    , new DisplayNameAttribute("OAuth2ProviderSettings"));
                #endregion 

                #region AuthenticationDeniedResult
                // Error and Description here belong to the denied result type. The Description
                // key, AuthenticationDeniedResult_Description_Property, is separate from the
                // provider base type's Description key.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.AuthenticationDeniedResult");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "Error"
                    , new DescriptionAttribute(SR.GetString("AuthenticationDeniedResult_Error_Property"))
                    , new DisplayNameAttribute("Error"));

                builder.AddCustomAttributes(t, "Description"
                    , new DescriptionAttribute(SR.GetString("AuthenticationDeniedResult_Description_Property"))
                    , new DisplayNameAttribute("Description"));
                #endregion 

                #region AuthenticationService
                // AuthenticationService repeats ClientId, RedirectUri, ClientSecret and Scopes
                // from ApplicationSettings in a different order, each under its own
                // AuthenticationService_ key. It also adds ProviderImplementation and Provider.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.AuthenticationService");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "ProviderImplementation"
                    , new DescriptionAttribute(SR.GetString("AuthenticationService_ProviderImplementation_Property"))
                    , new DisplayNameAttribute("ProviderImplementation"));

                builder.AddCustomAttributes(t, "ClientId"
                    , new DescriptionAttribute(SR.GetString("AuthenticationService_ClientId_Property"))
                    , new DisplayNameAttribute("ClientId"));

                builder.AddCustomAttributes(t, "RedirectUri"
                    , new DescriptionAttribute(SR.GetString("AuthenticationService_RedirectUri_Property"))
                    , new DisplayNameAttribute("RedirectUri"));

                builder.AddCustomAttributes(t, "ClientSecret"
                    , new DescriptionAttribute(SR.GetString("AuthenticationService_ClientSecret_Property"))
                    , new DisplayNameAttribute("ClientSecret"));

                builder.AddCustomAttributes(t, "Scopes"
                    , new DescriptionAttribute(SR.GetString("AuthenticationService_Scopes_Property"))
                    , new DisplayNameAttribute("Scopes"));

                builder.AddCustomAttributes(t, "Provider"
                    , new DescriptionAttribute(SR.GetString("AuthenticationService_Provider_Property"))
                    , new DisplayNameAttribute("Provider"));
                #endregion 

                #region FacebookAuthenticationProvider
                // FacebookAuthenticationProvider mirrors the Google and LiveId entries member for
                // member. Only the type name prefix of each resource key changes.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.FacebookAuthenticationProvider");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "Name"
                    , new DescriptionAttribute(SR.GetString("FacebookAuthenticationProvider_Name_Property"))
                    , new DisplayNameAttribute("Name"));

                builder.AddCustomAttributes(t, "AuthenticationClient"
                    , new DescriptionAttribute(SR.GetString("FacebookAuthenticationProvider_AuthenticationClient_Property"))
                    , new DisplayNameAttribute("AuthenticationClient"));

                builder.AddCustomAttributes(t, "AuthenticationProviderEnum"
                    , new DescriptionAttribute(SR.GetString("FacebookAuthenticationProvider_AuthenticationProviderEnum_Property"))
                    , new DisplayNameAttribute("AuthenticationProviderEnum"));

                builder.AddCustomAttributes(t, "OAuth2ProviderSettings"
                    , new DescriptionAttribute(SR.GetString("FacebookAuthenticationProvider_OAuth2ProviderSettings_Property"))
                    , new DisplayNameAttribute("OAuth2ProviderSettings"));
                #endregion 

                #region XamAccessControlLocalizedStrings
                // The namespace segment strings is lower case. Because GetType compares names
                // case-sensitively, that segment must keep its exact casing to match.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.strings.XamAccessControlLocalizedStrings");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );
                // Only this type and the XamAccessControlCatalog and XamAccessControl types at the
                // end pass through Utility.AddTelemetryAttributes. In each case the call comes
                // after the toolbox flag and before the member entries.
                Utility.AddTelemetryAttributes(builder, t);

                // Unlike the entries above, this member also gets a CategoryAttributeAnalytics. It
                // is built from the text under XamAccessControlLocalizedStrings_Properties, the
                // assembly and the short type name, given as a literal string that must stay in
                // step with the type.
                builder.AddCustomAttributes(t, "ConnectingTo"
                    , new DescriptionAttribute(SR.GetString("XamAccessControlLocalizedStrings_ConnectingTo_Property"))
                    , new DisplayNameAttribute("ConnectingTo")
                    , new CategoryAttributeAnalytics(SR.GetString("XamAccessControlLocalizedStrings_Properties"), assemblyXamAccessControlCatalog,"XamAccessControlLocalizedStrings"));
                #endregion 

                #region OAuth1AuthenticationProviderBase
                // Both protocol base types register AuthenticationClient and one settings
                // property. They differ only in whether that property is OAuth1ProviderSettings or
                // OAuth2ProviderSettings.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.Protocol.OAuth1AuthenticationProviderBase");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "AuthenticationClient"
                    , new DescriptionAttribute(SR.GetString("OAuth1AuthenticationProviderBase_AuthenticationClient_Property"))
                    , new DisplayNameAttribute("AuthenticationClient"));

                builder.AddCustomAttributes(t, "OAuth1ProviderSettings"
                    , new DescriptionAttribute(SR.GetString("OAuth1AuthenticationProviderBase_OAuth1ProviderSettings_Property"))
                    , new DisplayNameAttribute("OAuth1ProviderSettings"));
                #endregion 

                #region OAuth2AuthenticationProviderBase
                // The OAuth2 base type's keys start with OAuth2AuthenticationProviderBase_, which
                // keeps them apart from the entries for the same property names on the Google,
                // LiveId and Facebook providers.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.Protocol.OAuth2AuthenticationProviderBase");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );

                builder.AddCustomAttributes(t, "AuthenticationClient"
                    , new DescriptionAttribute(SR.GetString("OAuth2AuthenticationProviderBase_AuthenticationClient_Property"))
                    , new DisplayNameAttribute("AuthenticationClient"));

                builder.AddCustomAttributes(t, "OAuth2ProviderSettings"
                    , new DescriptionAttribute(SR.GetString("OAuth2AuthenticationProviderBase_OAuth2ProviderSettings_Property"))
                    , new DisplayNameAttribute("OAuth2ProviderSettings"));
                #endregion 

                #region LiveIdAuthenticationProviderIcon
                // The four icon types below receive only the toolbox flag. None of their members
                // is given a description, display name or category here.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.LiveIdAuthenticationProviderIcon");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );
                #endregion 

                #region TwitterAuthenticationProviderIcon
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.TwitterAuthenticationProviderIcon");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );
                #endregion 

                #region GoogleAuthenticationProviderIcon
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.GoogleAuthenticationProviderIcon");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );
                #endregion 

                #region FacebookAuthenticationProviderIcon
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.FacebookAuthenticationProviderIcon");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );
                #endregion 

                #region XamAccessControlCatalog
                // This is the type whose assembly was taken at the top of the getter. Looking it
                // up again by name returns a type from that same assembly, so its attributes land
                // on the control itself.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.XamAccessControlCatalog");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );
                Utility.AddTelemetryAttributes(builder, t);

                // Both properties of this control use the category key
                // XamAccessControlCatalog_Properties and the same type name string, so they appear
                // under one shared category text.
                builder.AddCustomAttributes(t, "AuthenticationServices"
                    , new DescriptionAttribute(SR.GetString("XamAccessControlCatalog_AuthenticationServices_Property"))
                    , new DisplayNameAttribute("AuthenticationServices")
                    , new CategoryAttributeAnalytics(SR.GetString("XamAccessControlCatalog_Properties"), assemblyXamAccessControlCatalog,"XamAccessControlCatalog"));

                builder.AddCustomAttributes(t, "AuthenticationServiceItemTemplate"
                    , new DescriptionAttribute(SR.GetString("XamAccessControlCatalog_AuthenticationServiceItemTemplate_Property"))
                    , new DisplayNameAttribute("AuthenticationServiceItemTemplate")
                    , new CategoryAttributeAnalytics(SR.GetString("XamAccessControlCatalog_Properties"), assemblyXamAccessControlCatalog,"XamAccessControlCatalog"));
                #endregion 

                #region XamAccessControl
                // XamAccessControl is the last type registered. Its toolbox flag, helper
                // attributes and category entries follow the same order as the catalog control
                // above.
                t = assemblyXamAccessControlCatalog.GetType("Infragistics.Controls.Authentication.XamAccessControl");
                builder.AddCustomAttributes(t, 
                    new ToolboxBrowsableAttribute(isVS == false && !string.IsNullOrEmpty(""))
                    );
                Utility.AddTelemetryAttributes(builder, t);

                // Every member of this control uses the category key XamAccessControl_Properties
                // together with the assembly and the literal type name, which keeps all six
                // properties in one category.
                builder.AddCustomAttributes(t, "IsOpen"
                    , new DescriptionAttribute(SR.GetString("XamAccessControl_IsOpen_Property"))
                    , new DisplayNameAttribute("IsOpen")
                    , new CategoryAttributeAnalytics(SR.GetString("XamAccessControl_Properties"), assemblyXamAccessControlCatalog,"XamAccessControl"));

                builder.AddCustomAttributes(t, "AuthenticationService"
                    , new DescriptionAttribute(SR.GetString("XamAccessControl_AuthenticationService_Property"))
                    , new DisplayNameAttribute("AuthenticationService")
                    , new CategoryAttributeAnalytics(SR.GetString("XamAccessControl_Properties"), assemblyXamAccessControlCatalog,"XamAccessControl"));

                // The three command properties registered next follow the same pattern, using keys
                // such as XamAccessControl_AuthenticationCompletedCommand_Property.
                builder.AddCustomAttributes(t, "AuthenticationCompletedCommand"
                    , new DescriptionAttribute(SR.GetString("XamAccessControl_AuthenticationCompletedCommand_Property"))
                    , new DisplayNameAttribute("AuthenticationCompletedCommand")
                    , new CategoryAttributeAnalytics(SR.GetString("XamAccessControl_Properties"), assemblyXamAccessControlCatalog,"XamAccessControl"));

                builder.AddCustomAttributes(t, "AuthenticationDeniedCommand"
                    , new DescriptionAttribute(SR.GetString("XamAccessControl_AuthenticationDeniedCommand_Property"))
                    , new DisplayNameAttribute("AuthenticationDeniedCommand")
                    , new CategoryAttributeAnalytics(SR.GetString("XamAccessControl_Properties"), assemblyXamAccessControlCatalog,"XamAccessControl"));

                builder.AddCustomAttributes(t, "AuthenticationExceptionCommand"
                    , new DescriptionAttribute(SR.GetString("XamAccessControl_AuthenticationExceptionCommand_Property"))
                    , new DisplayNameAttribute("AuthenticationExceptionCommand")
                    , new CategoryAttributeAnalytics(SR.GetString("XamAccessControl_Properties"), assemblyXamAccessControlCatalog,"XamAccessControl"));

                // AuthenticationDialogCanceledCommand is the last member entry generated in this
                // getter, so any later additions come only from the private hook.
                builder.AddCustomAttributes(t, "AuthenticationDialogCanceledCommand"
                    , new DescriptionAttribute(SR.GetString("XamAccessControl_AuthenticationDialogCanceledCommand_Property"))
                    , new DisplayNameAttribute("AuthenticationDialogCanceledCommand")
                    , new CategoryAttributeAnalytics(SR.GetString("XamAccessControl_Properties"), assemblyXamAccessControlCatalog,"XamAccessControl"));
                #endregion 

                #endregion //XamAccessControlCatalog

                // Calls the private hook after every generated entry so that it can add to, or
                // build on, the types already registered. Moving this call after CreateTable would
                // keep its entries out of the returned table.
                AddCustomAttributes(builder);

                // Converts everything collected in this call's builder into the table handed to
                // the designer. Because a new builder is created on every get, each call returns a
                // table built from scratch.
                return builder.CreateTable();
            }
        }
        #endregion //AttributeTable
    }
}

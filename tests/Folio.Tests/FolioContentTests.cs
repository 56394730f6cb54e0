/*
 * Installs a content package once per test class, as a class fixture, and checks the shell that
 * the content manager builds from it; it then checks Config.FromApp and the content parsers
 * directly on small XML snippets. ContentPackage starts the app, points the package manager at its
 * server, installs the package, keeps the install message log and waits for the main looper, so
 * that the reload has finished before any test reads AppManager.Content.Shell. Disposing it
 * uninstalls the package and stops the server. Parser tests check that a matching warning is
 * present in the content diagnostics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.OS;
using Cymetra;
using Cymetra.And.Packaging;
using Cyvetix.ContentParsers;
using Cyvetix.Folio;
using Cyvetix.Folio.Api;
using Cyvetix.Folio.Forms;
using Cyvetix.Folio.Parsers;
using Cyvetix.Folio.Repositories;
using Xunit;

namespace Folio.Tests
{
	/// <summary>
	/// Data/content.xml packed as a package and installed through AppManager.Packages from the
	/// replacement server, which processes its issues and reloads the content; uninstalled after.
	/// </summary>
	public sealed class ContentPackage : IDisposable
	{
		/// <summary>
		/// Used both to install the package and to pick out its sections and themes from the shell.
		/// </summary>
		public const string Id = "acme-content";
		private readonly TestServer _server = new TestServer ();

		public ContentPackage ()
		{
			FolioApp.Start ();
			// Serves version 1.0 of the package from content.xml together with one extra file,
			// cover.png, which the shell later resolves under contents/.
			_server.Add (Id, "1.0", File.ReadAllText (FolioApp.Data ("content.xml")), file: "cover.png", text: "-");
			AppManager.Packages.PackageServerUrl = _server.Url;
			Assert.True (AppManager.Packages.Install (Id));
			// Taken right after Install, so that tests can count the lines of this install.
			InstallLog = AppManager.Packages.CurrentMessageLog;
			// The package's processing and the content reload end on the main looper, so the
			// constructor waits for it to go idle.
			Assert.True (Looper.MainLooper.WaitForIdle (10000));
		}

		public List<string> InstallLog { get; private set; }

		public string Path {
			// The parts are joined by plain concatenation, so tests build file paths as Path +
			// "contents/cover.png".
			get { return Packager.DefaultPackageFolder + Id + "/"; }
		}

		public void Dispose ()
		{
			AppManager.Packages.Uninstall (Id);
			// Lets the uninstall finish on the main looper before the server is stopped.
			Looper.MainLooper.WaitForIdle (10000);
			_server.Dispose ();
		}
	}

	/// <summary>
	/// The shell that ContentManager.Load builds from the installed content package.
	/// </summary>
	[Collection ("Device")]
	public class FolioContentTests : IClassFixture<ContentPackage>
	{
		private readonly ContentPackage _package;

		public FolioContentTests (ContentPackage package)
		{
			_package = package;
		}

		private static Shell Shell {
			get { return AppManager.Content.Shell; }
		}

		[Fact]
		public void SectionsHoldTheirModulesInOrderWithTheirTagFilters ()
		{
			Assert.Equal ("Acme Folio", Shell.Title);
			Assert.Equal ("Sales kit", Shell.SubTitle);
			// Filtered by package, so that sections from other installed packages do not count.
			var sections = Shell.Sections.Where (s => s.PackageId == ContentPackage.Id).ToList ();
			Assert.Equal (new[] { "About", "Products" }, sections.Select (s => s.Title));
			Assert.Equal (new[] { "news", "catalogue" }, sections [1].Modules.Select (m => m.Id));

			var catalogue = Shell.GetModule ("catalogue");
			Assert.Equal (("gallery", "Catalogue", "products"), (catalogue.Type, catalogue.Title, catalogue.Section));
			var colour = Shell.TagSets.Find ("colour");
			Assert.Equal (new[] { "red", "blue" }, colour.Options.Keys);
			Assert.Equal (new[] { "red" }, catalogue.FilterTags.FindList ("colour"));
		}

		[Fact]
		public void AssetsThemesAndTheHelpImageComeFromThePackage ()
		{
			Assert.Equal ("Website", Shell.Assets.Find ("site").Title);
			var themes = Shell.Themes.Where (t => t.PackageId == ContentPackage.Id).ToList ();
			Assert.Equal (new[] { "light", "dark" }, themes.Select (t => t.Id));
			Assert.Equal ("255,0,0,255", themes [0].CommandBarColor.ToComponentString ());
			Assert.Same (themes [1], Shell.CurrentTheme);
			Assert.False (Shell.CurrentTheme.TitleVisible);
			// Option file paths resolve under the package's contents folder.
			Assert.Equal (_package.Path + "contents/cover.png", Shell.Options.GetAsFile ("help-image"));
			Assert.True (AppManager.Help.HasHelpPopup);
		}

		[Fact]
		public void PresentationUserAndKioskSettingsComeFromTheShell ()
		{
			var presentations = Shell.PresentationSettings;
			Assert.True (presentations.Enabled);
			Assert.Equal (new[] { "Sales", "Service" }, presentations.Categories);
			Assert.Equal (("http://127.0.0.1:8081/", "send-key", "share-key"), (presentations.SendPackageServerURL, presentations.SendPackageServerAPI, presentations.SharePackageServerAPI));
			Assert.Equal ("Dear customer,", presentations.SendIntroCopy);
			Assert.Equal (FormFieldType.Emails, presentations.FormsSettings.GetStartupForm ().Fields.Single ().Type);

			var users = Shell.UserSettings;
			Assert.True (users.Enabled);
			Assert.True (users.Authentication.Enabled);
			Assert.Equal (("http://127.0.0.1:8081/login", "Welcome"), (users.Authentication.Url, users.Authentication.SuccessContains));
			Assert.Equal (new[] { "demo" }, users.Authentication.BypassUsernames);
			Assert.Equal ("profile", users.FormsSettings.GetStartupForm ().Id);

			var kiosk = Shell.KioskSettings;
			Assert.Equal (_package.Path + "contents/cover.png", kiosk.Options.GetAsFile ("logo-image"));
			var image = Assert.Single (kiosk.Images);
			Assert.Equal (_package.Path + "contents/cover.png", image.FullPath);
			Assert.Equal ("Welcome", image.Options.GetAsString ("caption"));
		}

		[Fact]
		public void ACommandButtonTakesEachValueFromTheClosestButtonOfItsBaseChain ()
		{
			var button = Assert.Single (Shell.GetModule ("catalogue").Buttons);
			// Each value comes from the nearest button in the base chain that sets it; for
			// example, the title is 'Closest'.
			Assert.Equal (("Closest", "shop", "icon.Play", "right"), (button.Title, button.AssetId, button.Icon, button.Align));
			// InKiosk is copied down the chain too, so the button's own (absent: false) value wins.
			Assert.False (button.InKiosk);

			var shellButton = Assert.Single (Shell.Buttons);
			Assert.Equal (("Start", "site"), (shellButton.Title, shellButton.AssetId));
			Assert.True (shellButton.InKiosk);
		}

		[Fact]
		public void EachIssueIsProcessedOnceUnderItsOwnId ()
		{
			// Assert.Single with a value fails if the line appears twice, so each issue was
			// processed only once; the marker files named after the issues show that both ran.
			Assert.Single (_package.InstallLog, "Processing Spring...");
			Assert.Single (_package.InstallLog, "Processing Autumn...");
			Assert.True (File.Exists (_package.Path + "processed-spring"));
			Assert.True (File.Exists (_package.Path + "processed-autumn"));
		}
	}

	/// <summary>
	/// Config.FromApp over the app's Config.xml asset.
	/// </summary>
	[Collection ("Device")]
	public class ConfigTests
	{
		[Fact]
		public void ConfigXmlIsReadIntoTheConfig ()
		{
			// Data/Config.xml, read through a temporary app folder whose assets hold it.
			var config = FolioApp.FromApp (File.ReadAllText (FolioApp.Data ("Config.xml")));

			Assert.Equal ("acme-v2", config.ShellPackageKey);
			Assert.Equal ("http://127.0.0.1:8081/", config.ShellPackageServer);
			Assert.False (config.ShellRequiresWifi);
			Assert.True (config.ShellAutoUpdate);
			Assert.False (config.ShellAutoUpdateCheckServer);
			Assert.Equal ("Acme Folio", config.Options.GetAsString ("app-name"));
			Assert.Equal (("acme-log", "acme-api-key"), (config.Loggr.LogKey, config.Loggr.ApiKey));
			var package = Assert.Single (config.PreinstalledPackages);
			Assert.Equal (("acme-v2", "1.0", "acme-v2.1.0.mpkg"), (package.Id, package.Version, package.Path));
		}

		[Fact]
		public void AnIdWithAHyphenIsKeptAndWhatIsAbsentKeepsItsDefault ()
		{
			// Only a hyphenated id is given. Everything else keeps its default: no server, Wi-Fi
			// required, no auto update but a server check, and no preinstalled packages.
			var config = FolioApp.FromApp ("<folio><shell><id>acme-v3</id></shell></folio>");

			Assert.Equal ("acme-v3", config.ShellPackageKey);
			Assert.Equal ("", config.ShellPackageServer);
			Assert.True (config.ShellRequiresWifi);
			Assert.False (config.ShellAutoUpdate);
			Assert.True (config.ShellAutoUpdateCheckServer);
			Assert.Empty (config.PreinstalledPackages);
		}

		[Fact]
		public void WithoutConfigXmlNoShellIsNamed ()
		{
			// With no Config.xml at all, the shell key is empty and the other settings keep their
			// defaults.
			var config = FolioApp.FromApp (null);

			Assert.Equal ("", config.ShellPackageKey);
			Assert.True (config.ShellRequiresWifi);
		}
	}

	/// <summary>
	/// The rules and error paths of the content parsers; their warnings go to the content
	/// diagnostics.
	/// </summary>
	[Collection ("Device")]
	public class ContentParserTests
	{
		private static IEnumerable<string> Warnings {
			get { return AppManager.Content.Diagnostics.Items.Where (i => i.Level == DiagnosticLevel.Warning).Select (i => i.Text); }
		}

		[Fact]
		public void AThemeWithoutATitleIsDroppedWithAWarningThatNamesIt ()
		{
			// Only the theme without a title is dropped, and the warning names both its id and the
			// missing attribute.
			var themes = new ThemeParser ().LoadThemesFromXml (XElement.Parse (
				"<content><theme id='plain' title='Plain' /><theme id='broken'><options><option key='color-accent'>#00ff00</option></options></theme></content>"), "pkg", "/pkg/");

			Assert.Equal ("plain", Assert.Single (themes).Id);
			Assert.Contains (Warnings, w => w.Contains ("Theme 'broken'") && w.Contains ("'title'"));
		}

		[Fact]
		public void WhatLacksARequiredValueIsNotLoaded ()
		{
			// The section's full image does not exist under the given folder, so the section is
			// not loaded.
			Assert.Empty (new SectionRepository ().LoadFromXml (XElement.Parse ("<content><section id='s' title='S' full='missing.png' /></content>"), "pkg", TestSetup.DataDir + "/"));

			var buttons = new List<CommandButton> ();
			// A button without an asset attribute makes the load return false and leaves the list
			// empty.
			Assert.False (new CommandButtonParser ().LoadFromXml (XElement.Parse ("<content><buttons><button id='b' title='B' /></buttons></content>"), "pkg", "/pkg/", false, ref buttons));
			Assert.Empty (buttons);
			Assert.Contains (Warnings, w => w.Contains ("Requires missing attribute 'asset'"));

			var presentations = new PresentationSettings ();
			// A send element without a server fails the load and leaves SendPackageServerAPI
			// empty, even though api is given.
			Assert.False (new PresentationSettingsParser ().LoadFromXml (XElement.Parse ("<presentations><categories><category>A</category></categories><send api='k' /></presentations>"), "pkg", "/pkg/", ref presentations));
			Assert.Equal ("", presentations.SendPackageServerAPI);
			Assert.Contains (Warnings, w => w.Contains ("Requires missing attribute 'server'"));
		}

		[Fact]
		public void AuthenticationWithoutABypassStillLoadsTheUserForms ()
		{
			var users = new UserSettings ();
			// The URL alone enables authentication; when no bypass list is given, the list is
			// empty.
			Assert.True (new UserSettingsParser ().LoadFromXml (XElement.Parse (
				"<users><authentication><url>http://127.0.0.1:8081/login</url></authentication><forms><form id='profile'><fields><field id='firstname' /></fields></form></forms></users>"), "pkg", "/pkg/", ref users));

			Assert.True (users.Authentication.Enabled);
			Assert.Empty (users.Authentication.BypassUsernames);
			Assert.Equal ("profile", users.FormsSettings.GetStartupForm ().Id);
		}

		[Fact]
		public void FieldTypesAreReadByNameAndOnlyListsTakeValues ()
		{
			var form = new FormSettings ();
			Assert.True (new FormSettingsParser ().LoadFromXml (XElement.Parse (
				"<form id='f'><fields>" +
				"<field id='a' type='Capital' /><field id='b' type='email' /><field id='c' type='emails' /><field id='d' type='phone' />" +
				"<field id='e' type='password' /><field id='f' type='number' /><field type='heading'>Head</field><field id='g' type='form' form='h' />" +
				"<field id='i' type='memo' /><field id='j' type='colour' /><field id='k' type='list'><value>One</value><value>Two</value></field>" +
				"<field id='l'><label>L</label><value>Ignored</value></field>" +
				"</fields></form>"), "pkg", "/pkg/", ref form));

			// Type names match without case, so 'Capital' gives CapitalString; an unknown name
			// such as 'colour' and a missing type both give String.
			Assert.Equal (new[] {
				FormFieldType.CapitalString, FormFieldType.Email, FormFieldType.Emails, FormFieldType.Phone,
				FormFieldType.Password, FormFieldType.Number, FormFieldType.Heading, FormFieldType.Form,
				FormFieldType.Memo, FormFieldType.String, FormFieldType.List, FormFieldType.String
			}, form.Fields.Select (f => f.Type));
			Assert.Equal ("Head", form.Fields [6].Label);
			Assert.Equal ("h", form.Fields [7].Form);
			// Only list fields keep their value children, so field l's value is dropped.
			Assert.Equal (new[] { "One", "Two" }, form.Fields [10].Values);
			Assert.Equal ("L", form.Fields [11].Label);
			Assert.Empty (form.Fields [11].Values);
		}

		[Fact]
		public void TheStartupFormIsTheFirstFormThatLoads ()
		{
			var forms = new FormsSettings ();
			Assert.True (new FormsSettingsParser ().LoadFromXml (XElement.Parse (
				"<send><forms><form id='empty' /><form id='first'><fields><field id='a' /></fields></form><form id='second'><fields><field id='b' /></fields></form></forms></send>"), "pkg", "/pkg/", ref forms));

			// The form with no fields is left out, so the first form that has fields becomes the
			// startup form.
			Assert.Equal (new[] { "first", "second" }, forms.Forms.Select (f => f.Id));
			Assert.Equal ("first", forms.GetStartupForm ().Id);
		}
	}
}

/*
 * Fills an about dialog when it is constructed. It sets the title, product name and version, one
 * version label for each engine assembly, author, company, thanks, build time, license and three
 * link labels. Most values come from WinFormsAssemblyInfo, and the engine versions are read
 * through one type from each engine's assembly. Each link handler passes its URL to
 * WindowsShell.ExploreToURL.
 */
using System.Windows.Forms;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.Desktop.Properties;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs;

internal partial class DlgAbout : Form
{
	#region Fields

	/// <summary>
	/// The company URL comes from the assembly info object, which exists only inside the
	/// constructor, so it is kept here for the click handler. The other two URLs are read from
	/// Resources each time.
	/// </summary>
	private readonly string m_strCompanyUrl;

	#endregion

	#region Constructors

	public DlgAbout()
	{
		// This must run first, because the labels filled below are created by InitializeComponent.
		InitializeComponent();

		Text = @"About " + Application.ProductName;

		// This reads the info of the form's own assembly. Each engine version below builds a
		// separate instance from a type in that engine's assembly.
		WinFormsAssemblyInfo ai     = new(this);
		m_strCompanyUrl             = ai.CompanyUrl;

		laProductName.Text                 = ai.Product;
		laVersion.Text                     = @"version " + ai.FileVersion;
		// The label shows only the text returned by UiUtils.UrlToDisplay. The click handler opens
		// the raw resource URL.
		llaProductLink.Text                = UiUtils.UrlToDisplay(Resources.URL_LogosLink);
		laVersionCommon.Text               = @"Common version " + new WinFormsAssemblyInfo(typeof(global::Eldevia.LogosLink.Common.Dataset)).FileVersion;
		laVersionTeamEngine.Text           = @"Team Engine version " + new WinFormsAssemblyInfo(typeof(TeamEngine.Team)).FileVersion;
		laVersionContextEngine.Text        = @"Context Engine version " + new WinFormsAssemblyInfo(typeof(ContextEngine.Context)).FileVersion;
		laVersionOntologyEngine.Text       = @"Ontology Engine version " + new WinFormsAssemblyInfo(typeof(OntologyEngine.Ontology)).FileVersion;
		laVersionArgumentationEngine.Text  = @"Argumentation Engine version " + new WinFormsAssemblyInfo(typeof(ArgumentationEngine.ArgumentationModel)).FileVersion;
		laVersionAgencyEngine.Text         = @"Agency Engine version " + new WinFormsAssemblyInfo(typeof(AgencyEngine.AgencyModel)).FileVersion;
		laVersionCorpusEngine.Text         = @"Corpus Engine version " + new WinFormsAssemblyInfo(typeof(CorpusEngine.Corpus)).FileVersion;
		laAuthor.Text                      = "by " + ai.Authors;
		laCompany.Text                     = ai.Company;
		llaCompanyLink.Text                = UiUtils.UrlToDisplay(m_strCompanyUrl);
		laSpecialThanks.Text               = $"Very special thanks to {Resources.Info_SpecialThanksTo}.";
		laThanks.Text                      = $"Thanks to {Resources.Info_ThanksTo}.";
		// The build time is converted to local time for the date, the time and the elapsed-time
		// text from DataConversion.DateTimeToAgo.
		laBuildDateTime.Text               = $@"Built on {ai.BuildDateTime.LocalDateTime.ToLongDateString()} {ai.BuildDateTime.LocalDateTime.ToLongTimeString()} - {DataConversion.DateTimeToAgo(ai.BuildDateTime.LocalDateTime)} ago";
		laLicense.Text                     = ai.LicenseDetails;
		llaIatMl.Text                      = UiUtils.UrlToDisplay(Resources.URL_IATML);
	}

	#endregion

	private void llaProductLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => WindowsShell.ExploreToURL(Resources.URL_LogosLink);

	private void llaCompanyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => WindowsShell.ExploreToURL(m_strCompanyUrl);

	private void llaIatMl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => WindowsShell.ExploreToURL(Resources.URL_IATML);
}

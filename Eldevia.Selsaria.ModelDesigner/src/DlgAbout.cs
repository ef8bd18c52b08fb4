/*
 * Fills an About dialog in its constructor with values from ApplicationInfo and from the
 * LibraryInfo classes of the engine, data types, data exchange and scripting libraries. Each link
 * label stores its target in LinkData, and its click handler passes that to Process.Start. The
 * Help button and F1 both lead to one context-help call, and OK closes the form.
 */
using Eldevia.Selsaria.ModellingEngine;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
    internal partial class DlgAbout : Form
    {
        public DlgAbout()
        {
            // Must run first, because every label and picture box set below is created here.
            InitializeComponent();

            // Setting captions
            Text = "About " + ApplicationInfo.Title ;

            // Application
            picProductIcon.Image = Properties.Resources.SelsariaIcon.ToBitmap();
            laProductName.Text = ApplicationInfo.Title;
            laProductVersion.Text = "version " + ApplicationInfo.Version;
            laEngineVersion.Text = Eldevia.Selsaria.ModellingEngine.LibraryInfo.Title + " version " + Eldevia.Selsaria.ModellingEngine.LibraryInfo.Version;
            laDataTypesVersion.Text = Eldevia.Selsaria.DataTypes.LibraryInfo.Title + " version " + Eldevia.Selsaria.DataTypes.LibraryInfo.Version;
            laDataExchangeVersion.Text = Eldevia.Selsaria.DataExchange.LibraryInfo.Title + " version " + Eldevia.Selsaria.DataExchange.LibraryInfo.Version;
            laScriptingVersion.Text = Eldevia.Selsaria.Scripting.LibraryInfo.Title + " version " + Eldevia.Selsaria.Scripting.LibraryInfo.Version;
            laProductAuhors.Text = "Developed by " + ApplicationInfo.Authors;
            laProductCompany.Text = ApplicationInfo.Company;
            laProductThanksTo.Text = "Thanks to " + ApplicationInfo.ThanksTo + ".";
            // "F" uses the current culture's full date and long time pattern; if the build-time
            // resource failed to parse, this shows DateTime.MinValue.
            laProductDate.Text = "Built on " + ApplicationInfo.BuildTime.ToString("F");
            laProductCopyright.Text = ApplicationInfo.Copyright;
            lklaProductUrl.Text = ApplicationInfo.CompanyUrl;
            // lklaProductUrl_LinkClicked opens the value stored here, so changing only Text would
            // not change where a click goes.
            lklaProductUrl.Links[0].LinkData = ApplicationInfo.CompanyUrl;

            // ConML
            picConMLIcon.Image = Properties.Resources.ConMLIcon.ToBitmap();
            laConMLName.Text = "ConML";
            laConMLVersion.Text = "version 1.5.2";
            lklaConMLUrl.Text = Eldevia.Selsaria.ModellingEngine.LibraryInfo.ConMLUrl;
            lklaConMLUrl.Links[0].LinkData = Eldevia.Selsaria.ModellingEngine.LibraryInfo.ConMLUrl;
        }

        private void ShowDialogHelp() => Facade.ShowContextHelpDialog("About");

        private void DlgAbout_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) => ShowDialogHelp();

        private void DlgAbout_HelpRequested(object sender, HelpEventArgs hlpevent)  => ShowDialogHelp();

        private void lklaProductUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => Process.Start(new ProcessStartInfo(e.Link.LinkData.ToString()));

        private void lklaConMLUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => Process.Start(new ProcessStartInfo(e.Link.LinkData.ToString()));

        private void buOk_Click(object sender, EventArgs e) => Close();
    }
}

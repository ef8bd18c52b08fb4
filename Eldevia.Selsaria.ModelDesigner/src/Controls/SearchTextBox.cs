/*
 * Wraps a text box with a clear button and a "Search" label laid over the empty box as a hint.
 * Every change to the text, typed or assigned, goes through txSearch_TextChanged, which toggles
 * the hint and raises SearchTextChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
  [Designer(typeof(SearchTextBoxDesigner))]
  internal class SearchTextBox : UserControl
  {
    /// <summary>
    /// Initialize the control.
    /// </summary>
    public SearchTextBox()
    {
      InitializeComponent();
      // Runs once at start so the hint shows for the initially empty box.
      RefreshUI();
    }

    /// <summary>
    /// Raised whenever the search text has changed.
    /// </summary>
    public event EventHandler SearchTextChanged;

    #region Properties

    /// <summary>
    /// Get or set the user-entered search text.
    /// </summary>
    [DefaultValue("")]
    [Description("Get or set the search text.")]
    public string SearchText
    {
      get
      {
        return txSearch.Text;
      }
      set
      {
        // Assigning a different value fires txSearch_TextChanged and so SearchTextChanged;
        // RefreshUI then runs a second time here.
        txSearch.Text = value;
        RefreshUI();
      }
    }

    #endregion Properties

    #region Control event handlers

    private void txSearch_TextChanged(object sender, EventArgs e)
    {
      RefreshUI();
      RaiseSearchTextChanged();
    }

    private void laSearchHint_Click(object sender, EventArgs e)
    {
      // The label covers part of the text box, so a click on it is passed on as focus to the box.
      txSearch.Focus();
    }

    private void buClear_Click(object sender, EventArgs e)
    {
      // Goes through the SearchText setter, so clearing a non-empty box raises SearchTextChanged.
      SearchText = string.Empty;
      txSearch.Focus();
    }

    #endregion Control event handlers

    #region Internals

    /// <summary>
    /// Raise the SearchTextChanged event.
    /// </summary>
    private void RaiseSearchTextChanged()
    {
      SearchTextChanged?.Invoke(this, new EventArgs());
    }

    /// <summary>
    /// Refresh the UI to reflect the new state.
    /// </summary>
    private void RefreshUI()
    {
      if (txSearch.Text == string.Empty)
      {
        laSearchHint.Visible = true;
        return;
      }
      laSearchHint.Visible = false;
      return;
    }

    #endregion

    #region Component designer code

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox txSearch;
    private System.Windows.Forms.Button buClear;
    private System.Windows.Forms.Label laSearchHint;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is not assigned in InitializeComponent, so it stays null and only base.Dispose
      // runs.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.txSearch = new System.Windows.Forms.TextBox();
      this.buClear = new System.Windows.Forms.Button();
      this.laSearchHint = new System.Windows.Forms.Label();
      this.SuspendLayout();
      //
      // txSearch
      //
      this.txSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.txSearch.Location = new System.Drawing.Point(0, 0);
      this.txSearch.Name = "txSearch";
      this.txSearch.Size = new System.Drawing.Size(180, 20);
      this.txSearch.TabIndex = 0;
      this.txSearch.TextChanged += new System.EventHandler(this.txSearch_TextChanged);
      //
      // buClear
      //
      this.buClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buClear.BackColor = System.Drawing.Color.Transparent;
      this.buClear.BackgroundImage = Properties.Resources.Close;
      this.buClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.buClear.FlatAppearance.BorderSize = 0;
      this.buClear.Location = new System.Drawing.Point(180, 0);
      this.buClear.Name = "buClear";
      this.buClear.Size = new System.Drawing.Size(20, 20);
      this.buClear.TabIndex = 1;
      this.buClear.UseVisualStyleBackColor = false;
      this.buClear.Click += new System.EventHandler(this.buClear_Click);
      //
      // laSearchHint
      //
      this.laSearchHint.AutoSize = true;
      this.laSearchHint.BackColor = System.Drawing.SystemColors.Window;
      this.laSearchHint.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.laSearchHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.laSearchHint.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.laSearchHint.Location = new System.Drawing.Point(5, 4);
      this.laSearchHint.Name = "laSearchHint";
      this.laSearchHint.Size = new System.Drawing.Size(41, 13);
      this.laSearchHint.TabIndex = 2;
      this.laSearchHint.Text = "Search";
      this.laSearchHint.Click += new System.EventHandler(this.laSearchHint_Click);
      //
      // SearchTextBox
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.laSearchHint);
      this.Controls.Add(this.buClear);
      this.Controls.Add(this.txSearch);
      this.Name = "SearchTextBox";
      this.Size = new System.Drawing.Size(200, 20);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}

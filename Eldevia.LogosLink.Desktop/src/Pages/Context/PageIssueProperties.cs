/*
 * A WinForms property page for an Issue context element. SetUp stores the issue before the base
 * setup runs, and ShowData copies the issue's question and description into two text boxes. Each
 * box's Validating handler writes its text back through UiUtils.SetProperty and cancels leaving
 * the box when that call returns false. The constructor runs InitializeComponent first, so the
 * boxes exist before the focus target and colouring use them.
 */
using Eldevia.LogosLink.ContextEngine;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Pages.Context;

internal class PageIssueProperties : PageContextElementProperties
{
    IContainer? components;
    TextBox txQuestion;
    TextBox txDescription;
    Label label3;
    Label label4;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public PageIssueProperties ( ) : base ( )
    {
        InitializeComponent ();

        // txQuestion is already set here because InitializeComponent is marked MemberNotNull for
        // it and has just run.
        FocusOnShown = txQuestion;

        UiUtils.SetPrincipalTextColour ( txQuestion );
    }

    internal void SetUp ( LoadedContext lcx , Issue isu )
    {
        // Issue is set before base.SetUp so that ContextElement, which returns Issue, is not null
        // during the base setup.
        Issue = isu;

        base.SetUp ( lcx , isu );
    }

    internal Issue Issue { get; private set; }

    protected internal override ContextElement? ContextElement => Issue;

    protected internal override void RefreshSettings ()
    {
        base.RefreshSettings ();

        // Applies the same colour as the constructor again after the base refresh.
        UiUtils.SetPrincipalTextColour ( txQuestion );
    }

    protected internal override void ShowData ()
    {
        // The boxes are filled before base.ShowData runs.
        txQuestion.Text = Issue.Question;
        txDescription.Text = Issue.Description;

        base.ShowData ();
    }

    void txQuestion_Validating ( object sender , CancelEventArgs e )
    {
        // If SetProperty returns false, e.Cancel keeps focus in the box. The display name here is
        // the literal "Question", and RaiseElementChanged is passed in as well.
        e.Cancel = !UiUtils.SetProperty ( Issue , nameof(Eldevia.LogosLink.ContextEngine.Issue.Question) , txQuestion.Text , "Question" , txQuestion , m_lcx , RaiseElementChanged );
    }

    void txDescription_Validating ( object sender , CancelEventArgs e )
    {
        // Unlike the question handler, this one uses the property name as the display name and
        // passes no change callback.
        e.Cancel = !UiUtils.SetProperty ( Issue , nameof ( Eldevia.LogosLink.ContextEngine.Issue.Description ) , txDescription.Text , nameof ( Eldevia.LogosLink.ContextEngine.Issue.Description ) , txDescription , m_lcx );
    }

    protected override void Dispose ( bool disposing )
    {
        // components is released only on an explicit dispose, while base.Dispose runs in both
        // cases.
        if ( disposing && (components != null) )
        {
            components.Dispose ();
        }
        base.Dispose ( disposing );
    }

    [MemberNotNull(nameof(label3), nameof(txQuestion), nameof(label4), nameof(txDescription))]
    void InitializeComponent ()
    {
        txQuestion = new TextBox ();
        txDescription = new TextBox ();
        label3 = new Label ();
        label4 = new Label ();

        SuspendLayout ();

        // txQuestion
        //
        txQuestion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txQuestion.Location = new System.Drawing.Point ( 100 , 86 );
        txQuestion.Name = "txQuestion";
        txQuestion.Size = new System.Drawing.Size ( 921 , 23 );
        txQuestion.TabIndex = 7;
        txQuestion.Validating += txQuestion_Validating;
        //
        // txDescription
        //
        txDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txDescription.Location = new System.Drawing.Point ( 100 , 115 );
        txDescription.Multiline = true;
        txDescription.Name = "txDescription";
        txDescription.ScrollBars = ScrollBars.Vertical;
        txDescription.Size = new System.Drawing.Size ( 921 , 69 );
        txDescription.TabIndex = 9;
        txDescription.Validating += txDescription_Validating;

        // label3
        //
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point ( 3 , 89 );
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size ( 58 , 15 );
        label3.TabIndex = 6;
        // The ampersand makes Q an access key. Label3 has TabIndex 6, so the key moves focus to
        // txQuestion at TabIndex 7. Label4 and txDescription pair up the same way at 8 and 9.
        label3.Text = "&Question:";
        //
        // label4
        //
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point ( 3 , 118 );
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size ( 70 , 15 );
        label4.TabIndex = 8;
        label4.Text = "&Description:";
        //
        // PageIssueProperties
        //
        AutoScaleDimensions = new System.Drawing.SizeF ( 7F , 15F );
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add ( label4 );
        Controls.Add ( label3 );
        Controls.Add ( txDescription );
        Controls.Add ( txQuestion );
        Name = "PageIssueProperties";
        // Each SetChildIndex call moves a control to the front. After the calls below, label4 ends
        // at index 0, and txKey, which comes from the base page, ends behind the other four.
        Controls.SetChildIndex ( txKey , 0 );
        Controls.SetChildIndex ( txQuestion , 0 );
        Controls.SetChildIndex ( txDescription , 0 );
        Controls.SetChildIndex ( label3 , 0 );
        Controls.SetChildIndex ( label4 , 0 );
        // Layout stays suspended until all controls are placed, and then a single pass is forced.
        ResumeLayout ( false );
        PerformLayout ();
    }
}

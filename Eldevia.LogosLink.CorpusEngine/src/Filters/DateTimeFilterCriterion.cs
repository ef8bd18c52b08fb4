/*
 * Tests one date of a document against TestValue using Operator. CheckDocument picks the actual
 * value by Property. Inclusion and publication dates go through the single-value CheckImpl, while
 * author birth dates go through the collective overload, which hands each per-date test to
 * m_funcCollectiveTest. That delegate is built from CollectivePropertyApplicationMode by
 * UpdateFuncCollectiveTest, which this class never calls itself, so the collective path relies on
 * it having run before a check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;


namespace Eldevia.LogosLink.CorpusEngine.Filters;


/// <summary>
/// Compares one date of a document, or the birth dates of all its authors, against a FuzzyDateTime
/// test value.
/// </summary>
public class DateTimeFilterCriterion : SimpleFilterCriterion
{
    private DateTimeCriterionProperty m_dtfcprop;
    private DateTimeCriterionOp m_dtfcop;
    private FuzzyDateTime m_fdtTestValue;
    /// <summary>
    /// Chooses how one test is applied across the several dates of a collective property. It is set
    /// by UpdateFuncCollectiveTest and used only on the author-date-of-birth path.
    /// </summary>
    private Func<IEnumerable<FuzzyDateTime>, Func<FuzzyDateTime, bool>, bool> m_funcCollectiveTest;
    /// <summary>
    /// Assigns through the properties rather than the fields, so construction passes the same
    /// ValidatePropertyEnum checks as later changes.
    /// </summary>
    internal DateTimeFilterCriterion(CompoundFilterCriterion cfcOwner, DateTimeCriterionProperty dtfcprop, DateTimeCriterionOp dtfcop, FuzzyDateTime fdtTestValue): base(cfcOwner)
    {
        Property = dtfcprop;
        Operator = dtfcop;
        TestValue = fdtTestValue;
    }
    public override string ToString()
    {
        // Property and operator print by enum name. An empty test value prints the word "blank"
        // rather than its display form, for example "PublicationDate IsBlank blank".
        return $"{Property} {Operator} {(TestValue.IsEmpty ? "blank" : TestValue.AsDisplayable)}";
    }
    public DateTimeCriterionProperty Property
    {
        get {return m_dtfcprop;}
        set
        {
            PropertyValidator.ValidatePropertyEnum(nameof(Property), value, false);
            m_dtfcprop = value;
        }
    }
    public DateTimeCriterionOp Operator
    {
        get {return m_dtfcop;}
        set
        {
            PropertyValidator.ValidatePropertyEnum(nameof(Operator), value, false);
            m_dtfcop = value;
        }
    }
    public FuzzyDateTime TestValue
    {
        get {return m_fdtTestValue;}
        // Unlike Property and Operator, the test value is stored without validation, and an empty
        // value is accepted.
        set {m_fdtTestValue = value;}
    }
    /// <summary>
    /// The blank and not-blank operators look only at the actual date, so the test value is kept
    /// but not consulted.
    /// </summary>
    public override bool IsUsingTestValue => Operator != DateTimeCriterionOp.IsBlank && Operator != DateTimeCriterionOp.IsNotBlank;
    /// <summary>
    /// Only author birth dates are collective. The inclusion and publication dates are single
    /// values.
    /// </summary>
    public override bool IsCollectiveProperty => Property == DateTimeCriterionProperty.AuthorDateOfBirth;
    public override FilterCriterion Clone(CompoundFilterCriterion? cfcOwner = null)
    {
        // Copies negation and the collective mode as well, so the clone matches documents exactly
        // as this criterion does.
        return new DateTimeFilterCriterion(cfcOwner ?? OwnerCompoundFilterCriterion, Property, Operator, TestValue) {IsNegated = IsNegated, CollectivePropertyApplicationMode = CollectivePropertyApplicationMode};
    }
    private protected override bool CheckDocument(Document doc)
    {
        // The inclusion date is a plain date and time converted with FromDateAndTime, while the
        // other two properties already hold FuzzyDateTime values.
        bool bCheckResult = Property switch
        {
            DateTimeCriterionProperty.InclusionDate => CheckImpl(FuzzyDateTime.FromDateAndTime(doc.InclusionDate)),
            DateTimeCriterionProperty.PublicationDate => CheckImpl(doc.PublicationDate),
            DateTimeCriterionProperty.AuthorDateOfBirth => CheckImpl(doc.AllAuthors.Select(au => au.DateOfBirth)),
            _ => throw new InvalidOperationException($"Unknown date/time property '{Property}'.")
        };
        return bCheckResult;
    }
    private protected override void UpdateFuncCollectiveTest()
    {
        // Any over an empty author list is false. The All branch checks Any first, so an empty
        // list is also false instead of vacuously true. With births 1950 and 1970 and Before 1960,
        // Any gives true and All gives false.
        Func<IEnumerable<FuzzyDateTime>, Func<FuzzyDateTime, bool>, bool> funcCollectiveTest = CollectivePropertyApplicationMode switch
        {
            CriterionCollectivePropertyApplicationMode.Any => (fdts, funcTest) => fdts.Any(fdt => funcTest(fdt)),
            CriterionCollectivePropertyApplicationMode.All => (fdts, funcTest) => fdts.Any() && fdts.All(fdt => funcTest(fdt)),
            _ => throw new InvalidOperationException($"Unknown collective property application mode '{CollectivePropertyApplicationMode}'.")
        };
        m_funcCollectiveTest = funcCollectiveTest;
    }
    private bool CheckImpl(FuzzyDateTime fdtActual)
    {
        // On a single date, NotOn is the exact negation of On, and Before, After and their or-on
        // forms use the FuzzyDateTime comparison operators directly.
        bool bCheckResult = Operator switch
        {
            DateTimeCriterionOp.On => TestValue.Equals(fdtActual, true),
            DateTimeCriterionOp.NotOn => !TestValue.Equals(fdtActual, true),
            DateTimeCriterionOp.Before => fdtActual < TestValue,
            DateTimeCriterionOp.BeforeOrOn => fdtActual <= TestValue,
            DateTimeCriterionOp.After => fdtActual > TestValue,
            DateTimeCriterionOp.AfterOrOn => fdtActual >= TestValue,
            DateTimeCriterionOp.IsBlank => fdtActual.IsEmpty,
            DateTimeCriterionOp.IsNotBlank => !fdtActual.IsEmpty,
            _ => throw new InvalidOperationException($"Unknown date/time operator '{Operator}'.")
        };
        return bCheckResult;
    }
    private bool CheckImpl(IEnumerable<FuzzyDateTime> fdtsActual)
    {
        // Here each operator is applied per date and the results are then combined by the mode, so
        // NotOn is not the negation of On. In Any mode, with authors born on D and on E and test
        // value D, the document satisfies both On and NotOn.
        bool bCheckResult = Operator switch
        {
            DateTimeCriterionOp.On => m_funcCollectiveTest(fdtsActual, fdt => TestValue.Equals(fdt, true)),
            DateTimeCriterionOp.NotOn => m_funcCollectiveTest(fdtsActual, fdt => !TestValue.Equals(fdt, true)),
            DateTimeCriterionOp.Before => m_funcCollectiveTest(fdtsActual, fdt => fdt < TestValue),
            DateTimeCriterionOp.BeforeOrOn => m_funcCollectiveTest(fdtsActual, fdt => fdt <= TestValue),
            DateTimeCriterionOp.After => m_funcCollectiveTest(fdtsActual, fdt => fdt > TestValue),
            DateTimeCriterionOp.AfterOrOn => m_funcCollectiveTest(fdtsActual, fdt => fdt >= TestValue),
            DateTimeCriterionOp.IsBlank => m_funcCollectiveTest(fdtsActual, fdt => fdt.IsEmpty),
            DateTimeCriterionOp.IsNotBlank => m_funcCollectiveTest(fdtsActual, fdt => !fdt.IsEmpty),
            _ => throw new InvalidOperationException($"Unknown date/time operator '{Operator}'.")
        };
        return bCheckResult;
    }
}

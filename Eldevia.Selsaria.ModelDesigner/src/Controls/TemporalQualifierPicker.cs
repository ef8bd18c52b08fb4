namespace Eldevia.Selsaria.ModelDesigner.Controls
{
	using Eldevia.Selsaria.ModellingEngine;

	/// <summary>
	/// UI for upper half of TQ Instances instance editing tab.
	/// </summary>
	/// <remarks>
	/// All work done by the generic <see cref="QualifierPickerBase"/> UI control. This outer wrapper
	/// just provides the proper naming, passes the temporal aspect to the base control, and is a
	/// defined designer control.
	///</remarks>
	partial class TemporalQualifierPicker : QualifierPickerBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public TemporalQualifierPicker()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Set up the control.
		/// </summary>
		/// <param name="imo">Instance Model object.</param>
		public void SetUp(InstanceModel imo)
		{
			// Passes the type's temporal aspect with the instance. imo and its TypeModel must not
			// be null.
			SetUp(imo.TypeModel.TemporalAspect, imo);
		}

		/// <summary>
		/// Gets the aspect name that was provided at design time.
		/// </summary>
		public override string AspectName
		{
			get
			{
				// Fixed name that sets this picker apart from the subjective one.
				return "Temporality";
			}
		}
	}
}

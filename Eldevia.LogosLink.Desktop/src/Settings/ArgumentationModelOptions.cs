using System.Text.Json.Serialization;

namespace Eldevia.LogosLink.Desktop.Settings
{
	/// <summary>
	/// Export options for argumentation models; a new instance defaults to the Sequence view, with
	/// content and diagram shown and anonymising off.
	/// </summary>
	internal record ArgumentationModelOptions : DatasetOptions
	{

		#region Constructor

		public ArgumentationModelOptions()
		{
			this.ViewBy = ArgumentationModelViewBy.Sequence;
			this.Anonymise = false;
			this.ShowContent = true;
			this.ShowDiagram = true;
		}

		#endregion

		#region Properties

		/// <summary>Defines the way the model is structured in the website</summary>
		[JsonConverter(typeof(JsonStringEnumConverter))]
		public ArgumentationModelViewBy ViewBy { get; set; }

		/// <summary>Defines whether to replace analyst, proponent, and challengers with pronouns</summary>
		public bool Anonymise { get; set; }

		/// <summary>Defines whether to present the content in readable HTML</summary>
		public bool ShowContent { get; set; }

        /// <summary>Defines whether to include a diagram of the arguments</summary>
        public bool ShowDiagram { get; set; }

        #endregion

        #region Methods - internal

        /// <summary>
        /// Undefined falls back to Sequence; any other view order is kept.
        /// </summary>
        internal void SetDefaultIfNeeded()
		{
			if (ViewBy == default) // undefined
			{
				ViewBy = ArgumentationModelViewBy.Sequence;
			}
		}

		/// <summary>
		/// Copies every option, including the inherited bookmark and comment flags; a property
		/// added to this record must also be added here.
		/// </summary>
		internal ArgumentationModelOptions Copy() => new()
			{ ViewBy = ViewBy, Anonymise = Anonymise, ShowContent = ShowContent, ShowDiagram = ShowDiagram, ShowBookmarks = ShowBookmarks, ShowComments = ShowComments };

		#endregion
	}
}

using System.Text.Json.Serialization;

namespace Eldevia.LogosLink.Desktop.Settings
{
	/// <summary>
	/// Export options for agency models; a new instance defaults to the Sequence view, with content
	/// shown and identifiers and anonymising off.
	/// </summary>
	internal record AgencyModelOptions : DatasetOptions
	{

		#region Constructor

		public AgencyModelOptions()
		{
			this.ViewBy = AgencyModelViewBy.Sequence;
			this.ShowIdentifiers = false;
			this.Anonymise = false;
			this.ShowContent = true;
		}

		#endregion

		#region Properties

		/// <summary>Defines the way the model is structured in the website</summary>
		[JsonConverter(typeof(JsonStringEnumConverter))]
		public AgencyModelViewBy ViewBy { get; set; }

		/// <summary>Defines whether to show the Id of the entities and bonds</summary>
		public bool ShowIdentifiers { get; set; }

		/// <summary>Defines whether to replace analyst, proponent, and challengers with pronouns</summary>
		public bool Anonymise { get; set; }

		/// <summary>Defines whether to present the content in readable HTML</summary>
		public bool ShowContent { get; set; }

		#endregion

		#region Methods - internal

		/// <summary>
		/// The constructor sets Sequence, so Undefined arrives only by a later assignment; it falls
		/// back to Sequence, and other values are kept.
		/// </summary>
		internal void SetDefaultIfNeeded()
		{
			if (ViewBy == default) // undefined
			{
				ViewBy = AgencyModelViewBy.Sequence;
			}
		}

		/// <summary>
		/// Copies every option, including the inherited bookmark and comment flags; a property
		/// added to this record must also be added here.
		/// </summary>
		internal AgencyModelOptions Copy() => new()
			{ ViewBy = ViewBy, ShowIdentifiers = ShowIdentifiers, Anonymise = Anonymise, ShowContent = ShowContent, ShowBookmarks = ShowBookmarks, ShowComments = ShowComments };

		#endregion
	}
}

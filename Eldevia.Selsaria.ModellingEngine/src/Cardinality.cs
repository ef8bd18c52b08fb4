using System;
using System.Linq;

#nullable disable

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// The cardinality (min..max) of an attribute or semi-association end.
	/// </summary>
	public struct Cardinality
	{


		// The upper limit value (i.e. 'n') of a cardinality expressed by an integer.
		public const int ManyValue			= Int32.MaxValue;



		// Factory method for a single value
		public static Cardinality FromValue(int iValue)
		=> new Cardinality(iValue, iValue);
			


		// Factory method for a range of values.
		public static Cardinality FromRange(
			int iMinimum, 
			int iMaximum
			)
		=> new Cardinality(iMinimum, iMaximum);
		
			


		// Constructor 
		private Cardinality(
			int iMinimum, 
			int iMaximum
			)
		{
			// Fields are set before validation, but an invalid pair still throws out of the
			// constructor, so no such value is returned.
			this.Minimum	= iMinimum;
			this.Maximum	= iMaximum;

			ValidateRange	(iMinimum, iMaximum);
		}


		public override readonly string ToString()
		=> this.AsText;


		public override readonly bool Equals(
			object obj)
		{	
			if ( obj is not Cardinality card ) 
			{
				return false;
			}
			return this.Equals(card);
		}


		public readonly bool Equals(
			Cardinality card
			)
		=> ( this.Minimum == card.Minimum && this.Maximum == card.Maximum );

			

		/// <summary>
		/// Hashes the same pair that Equals compares, keeping the two consistent.
		/// </summary>
		public override readonly int GetHashCode() 
		=> HashCode.Combine(this.Minimum, this.Maximum);
			

		public static bool operator ==(
			Cardinality card1, 
			Cardinality card2
			)
		{
			return card1.Equals(card2);
		}


		public static bool operator !=(
			Cardinality card1, 
			Cardinality card2
			) 
		{
			return ! (card1 == card2); 
		}


		// The minimum cardinality.
		public int Minimum
		{
			get;
		}


		// The maximum cardinality.
		public int Maximum
		{
			get;
		}


		// The default value used for empty cardinalities; when serialized as XML, this value is represented by nothing, i.e. an empty string.
		public static readonly Cardinality Empty = new();


		// Values for basic forms
		public static readonly Cardinality One		= new ( 1, 1 );
		public static readonly Cardinality Many		= new ( Cardinality.ManyValue, Cardinality.ManyValue );
		public static readonly Cardinality ZeroToOne	= new ( 0, 1 );
		public static readonly Cardinality ZeroToMany	= new ( 0, Cardinality.ManyValue );
		public static readonly Cardinality OneToMany	= new ( 1, Cardinality.ManyValue );


		/// <summary>
		/// new() skips the constructor and gives 0..0; validation forbids a zero maximum, so only
		/// the default value is empty.
		/// </summary>
		public readonly bool IsEmpty
		=> (this == Cardinality.Empty);


		public readonly string AsText
		{
			get
			{
				// Examples: Empty gives an empty string, One gives "1", Many gives "*", ZeroToMany
				// gives "0..*".
				if ( this.IsEmpty ) 
				{ 
					return String.Empty; 
				}

				if ( this.Minimum == this.Maximum ) 
				{
					return ValueToString(this.Minimum);
				}

				return ValueToString(this.Minimum) + ".." + ValueToString(this.Maximum);
			}
		}
			

		// Parses a card element content to a cardinality.
		public static Cardinality FromText(
			string strText
			)
		{

			// Empty parts are dropped: "2.." and "..2" both read as 2, and an empty string yields
			// no parts and fails the length check.
			string[] stra = strText.Split(new string[] {".."}, StringSplitOptions.RemoveEmptyEntries);

			if ( (stra.Length < 1) || (stra.Length > 2) )
			{
				throw new ArgumentException("The provided text is not in the correct format. It must consist of one or two integers separated by '..'.");
			}

			int[] iaNumbers;

			try
			{
				// "*" maps to ManyValue, so "2147483647" and "*" parse to the same value.
				iaNumbers =  stra.Select (
								(str) => (str == "*") ? ManyValue : Int32.Parse(str)
								)
								.ToArray();
			}
			catch ( Exception e ) 
			{
				// Only conversion errors become ArgumentException; range errors such as "3..1" or
				// "0" surface afterwards as SemanticsException.
				throw new ArgumentException("The provided text is not in the correct format. At least one part could not be converted to an integer.", e);
			}

			// The default arm cannot be reached after the length check.
			return iaNumbers.Length switch
			{
				1		=> FromValue		(iaNumbers[0]				),
				2		=> FromRange		(iaNumbers[0], iaNumbers[1]	),
				_   	=> throw new InvalidOperationException("Unexpected number of parts: " + iaNumbers.Length)
			};

		}


		// Private method called in the common constructor
		private static void ValidateRange(
			int iMinimum, 
			int iMaximum
			)
		{

			if ( iMaximum < iMinimum )
			{
				throw new SemanticsException("The maximum cardinality must be greater than or equal to the minimum cardinality.");
			}

			if ( iMaximum == 0 )
			{
				throw new SemanticsException("The maximum cardinality cannot be zero.");
			}

		}


		// Private function to convert an cardinality part to a string
		private static string ValueToString(
			int iValue
			)
		{ 
			if ( iValue == ManyValue ) 
			{ 
				return "*"; 
			}
				
			return iValue.ToString();
		}


	}

}

/*
 * Converts a decision key to and from a line-based text format: a revision line, a title line,
 * then blocks of a node identifier followed by its options written as "statement: target", with a
 * trailing "." marking a result. Decode first collects each node's raw option tuples in a
 * dictionary, then builds Node and Option objects and runs DecisionKey.Validate, throwing its
 * message as a DecisionKeyWizardException. GetNextLine drives the parse and signals the end of
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace Eldevia.DecisionKeyWizard.Engine
{
	internal static class DecisionKeyCodec
	{
		private const int km_iRevisionCurrent = 1;

		/// <summary>
		/// Revisions that are supported by this.
		/// </summary>
		private static readonly int[] km_isRevisionsSupported = new int[0]
		{
		};


		private const string km_strTokenRevision = "revision";
		private const string km_strTokenTitle = "title";
		private const string km_strSepOption = ":";
		private const string km_strEndResult = ".";


		internal static string Encode(DecisionKey dk)
		{
			StringBuilder stbText = new StringBuilder();

			// revision
			stbText.AppendLine($"{km_strTokenRevision} {km_iRevisionCurrent}");
			stbText.AppendLine();

			// title
			stbText.AppendLine($"{km_strTokenTitle} {dk.Title}");

			foreach (Node no in dk.Nodes.Values)
			{
				stbText.AppendLine();
				stbText.AppendLine(no.Identifier);

				foreach (Option opOpt in no.Options)
				{
					// Result options get a trailing "." so Decode can tell them from navigation
					// options, e.g. "Is it red: apple.".
					stbText.Append($"{opOpt.Statement}{km_strSepOption} {opOpt.TargetText}");
					if (opOpt is ResultOption)
					{
						stbText.AppendLine($"{km_strEndResult}");
					}
					else
					{
						stbText.AppendLine();
					}
				}
			}

			return stbText.ToString();
		}

		internal static DecisionKey Decode(string strText)
		{
			// Maps each node identifier to its raw (statement, target, isResult) option tuples and
			// whether it is the root.
			Dictionary<string, (List<(string, string, bool)>, bool)> dicNodeTus = new Dictionary<string, (List<(string, string, bool)>, bool)>();
			// Splits on CRLF, LF or CR line endings. Empty lines are dropped and each line is trimmed.
			List<string> strsLines = strText.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries).Select(str => str.Trim()).ToList();
			(int iIndexLine, string strLine) = (-1, string.Empty);

			// revision
			(iIndexLine, strLine) = GetNextLine(strsLines, iIndexLine, false);
			EnsureLineStart((iIndexLine, strLine), km_strTokenRevision);
			// Takes everything after the token and one separator character, so "revision 1" yields
			// "1".
			string strRevision = strLine[(km_strTokenRevision.Length + 1)..].TrimStart();
			if (!int.TryParse(strRevision, out int iRevision))
			{
				throw new DecisionKeyWizardException($"Unable to parse revision number '{strRevision}'.");
			}
			// With the supported list empty, only the current revision 1 is accepted.
			if (iRevision != km_iRevisionCurrent && !km_isRevisionsSupported.Contains(iRevision))
			{
				throw new DecisionKeyWizardException($"The revision number is {iRevision}, which is unsupported.");
			}

			// title
			(iIndexLine, strLine) = GetNextLine(strsLines, iIndexLine, false);
			// An empty title is written as the token plus a space, which trimming removes.
			if (strLine == km_strTokenTitle)
			{
				strLine += ' ';
			}
			EnsureLineStart((iIndexLine, strLine), km_strTokenTitle);
			string strTitle = strLine[(km_strTokenTitle.Length + 1)..].TrimStart();

			// nodes / results
			(iIndexLine, strLine) = GetNextLine(strsLines, iIndexLine, false);
			// The first node block in the text becomes the root.
			bool bIsRoot = true;
			bool bEnd = false;
			while (!bEnd)
			{
				string strNode = strLine;
				if (dicNodeTus.ContainsKey(strNode))
				{
					throw new DecisionKeyWizardException($"There is already a node with identifier '{strNode}'.");
				}
				dicNodeTus.Add(strNode, (new List<(string, string, bool)>(), bIsRoot));
				bIsRoot = false;

				(iIndexLine, strLine) = GetNextLine(strsLines, iIndexLine, false);
				// A line containing ":" is an option of the current node; any other line ends the
				// block and is taken as the next node's identifier.
				while (!bEnd && strLine.Contains(km_strSepOption))
				{
					// option
					(string strOption, string strTarget, bool bResult) = ParseOption((iIndexLine, strLine));
					dicNodeTus[strNode].Item1.Add((strOption, strTarget, bResult));

					(iIndexLine, strLine) = GetNextLine(strsLines, iIndexLine, true);

					// GetNextLine returns the default tuple (0, null) when the text runs out,
					// which is allowed only here, between options.
					if (iIndexLine == 0 && strLine == null)
					{
						bEnd = true;
					}
				}
			}

			// transform into objects
			DecisionKey dk = new DecisionKey(strTitle);
			foreach (KeyValuePair<string, (List<(string, string, bool)>, bool)> kvp in dicNodeTus)
			{
				Node no = new Node(dk, kvp.Key);
				if (kvp.Value.Item2)
				{
					dk.RootNode = no;
				}

				// Option ids run 1, 2, 3 in file order, matching the 1..Count range that
				// SelectOption checks.
				int iOptNext = 0;
				foreach ((string, string, bool) tu in kvp.Value.Item1)
				{
					iOptNext++;
					Option op;
					if (tu.Item3)
					{
						op = new ResultOption(no, iOptNext, tu.Item1, tu.Item2);
					}
					else
					{
						op = new NavigationOption(no, iOptNext, tu.Item1, tu.Item2);
					}

					no.AddOption(op);
				}

				dk.AddNode(no);
			}

			// Structural checks such as the minimum option count, dangling targets, unreferenced
			// nodes and loops are left to Validate.
			string? strValidate = dk.Validate();
			if (strValidate != null)
			{
				throw new DecisionKeyWizardException(strValidate);
			}

			return dk;
		}

		private static (int, string) GetNextLine(List<string> strsLines, int iLastIndex, bool bAllowEnd)
		{
			int iNext = iLastIndex + 1;
			if (iNext > strsLines.Count - 1)
			{
				if (!bAllowEnd)
				{
					throw new DecisionKeyWizardException($"Unexpected end of text at line {iLastIndex}.");
				}
				else
				{
					return default!;
				}
			}
			// Lines were trimmed, so whitespace-only lines are empty here; these and lines
			// starting with "//" are skipped as comments.
			while (strsLines[iNext] == string.Empty || strsLines[iNext].StartsWith("//"))
			{
				iNext++;
				if (iNext > strsLines.Count - 1)
				{
					if (!bAllowEnd)
					{
						throw new DecisionKeyWizardException($"Unexpected end of text at line {iLastIndex}.");
					}
					else
					{
						return default!;
					}
				}
			}

			return (iNext, strsLines[iNext]);
		}

		private static void EnsureLineStart((int, string) tuLine, string strToken)
		{
			// The token must be followed by a space, so a bare "title" fails; Decode pads that
			// case before calling.
			if (!tuLine.Item2.StartsWith(strToken + ' '))
			{
				throw new DecisionKeyWizardException($"Expected '{strToken}' in line {tuLine.Item1}.");
			}
		}

		private static (string, string, bool) ParseOption((int, string) tuLine)
		{
			string[] strParts = tuLine.Item2.Split(km_strSepOption);
			// A statement or target containing ":" gives more than two parts and is rejected.
			if (strParts.Length != 2)
			{
				throw new DecisionKeyWizardException($"Can't parse option '{tuLine.Item2}' in line {tuLine.Item1}.");
			}

			string strStatement = strParts[0].TrimEnd();
			if (strStatement.Length == 0)
			{
				throw new DecisionKeyWizardException($"Empty statement in line {tuLine.Item1}.");
			}

			string strTarget = strParts[1].TrimStart();
			if (strTarget.Length == 0)
			{
				throw new DecisionKeyWizardException($"Empty target in line {tuLine.Item1}.");
			}

			bool bResult = false;
			// A trailing "." marks a result and is stripped, so "apple." becomes target "apple"
			// with bResult true.
			if (strTarget.EndsWith(km_strEndResult))
			{
				strTarget = strTarget[..^km_strEndResult.Length];
				bResult = true;
			}

			return (strStatement, strTarget, bResult);
		}
	}
}

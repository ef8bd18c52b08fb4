/*
 * Turns a range of transcript text into argumentation model content. A format specification such
 * as "[{StartTime}] {Speaker}: {Content}" is compiled into a list of token and literal character
 * elements. The range is then stripped of ignored text and split into lines, and each line is
 * matched against those elements to yield times, a speaker and the utterance with its position.
 * Named speakers are created first; then each utterance is split into sentences, each becoming a
 * locution with optional estimated times, a transition from the previous locution and a literally
 * asserted proposition. The ignored ranges that ParseDiscourse stores in instance state are read
 * later while mapping sentence positions, so that field must be set in the same call before
 * ProcessLineResults runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.ArgumentationEngine.DiscourseParsing
{
    internal class DiscourseParser
    {
        /// <summary>
        /// Braces mark tokens in a format spec; ParseTokens and TokenFormatSpecElement build their
        /// token text from these same two characters.
        /// </summary>
        internal const char TokenStart = '{';
        internal const char TokenEnd = '}';

        private readonly ArgumentationModel m_arm;
        /// <summary>
        /// Ignored ranges from the most recent ParseDiscourse call, shifted by that call's range
        /// start; each call replaces them, and ToFullTextPosition reads them.
        /// </summary>
        private IReadOnlyList<TextRange> m_trsIgnored;

        #region Constructor

        internal DiscourseParser(ArgumentationModel arm)
        {
            m_arm = arm;
        }

        #endregion

        #region Parser

        /// <summary>
        /// Whitespace outside braces is dropped, every other character becomes a literal character
        /// element, and each braced name becomes a token element. Example: "[{StartTime}]
        /// {Speaker}: {Content}" compiles to '[', StartTime, ']', Speaker, ':', Content.
        /// "{StartTime} {Speaker}" fails the consecutive-token check because the space between the
        /// two tokens is discarded.
        /// </summary>
        internal static IReadOnlyList<FormatSpecElement> CompileFormatSpec(string strFormatSpec)
        {
            strFormatSpec = strFormatSpec.Trim();

            List<FormatSpecElement> lfses = new List<FormatSpecElement>();

            int i = 0;
            while (i < strFormatSpec.Length)
            {
                char ch = strFormatSpec[i];

                if (ch == TokenStart)
                {
                    // The end brace is the first '}' after the start, so a '{' inside a token
                    // becomes part of its name and gives an unknown token; a '}' with no preceding
                    // '{' falls through to the character branch.
                    int iTokenEndMarkerPos = strFormatSpec.IndexOf(TokenEnd, i + 1);
                    if (iTokenEndMarkerPos == -1)
                        throw new DiscourseParseException($"Token end marker '{TokenEnd}' is missing in the format specification.");

                    string strTokenText = strFormatSpec.Substring(i + 1, iTokenEndMarkerPos - i - 1).Trim();
                    TokenType toktyp = GetTokenTypeFromText(strTokenText);
                    if (toktyp == TokenType.Unknown)
                        throw new DiscourseParseException("Unknown token '" + strTokenText + "'.");
                    TokenFormatSpecElement tokfse = new TokenFormatSpecElement(toktyp);
                    lfses.Add(tokfse);

                    i = iTokenEndMarkerPos + 1;
                }
                else
                {
                    if (!char.IsWhiteSpace(ch))
                    {
                        CharFormatSpecElement cfse = new CharFormatSpecElement(ch);
                        lfses.Add(cfse);
                    }

                    i++;
                }
            }

            // ParseLine finds the end of a token's value by searching for the character element
            // that follows it, so two adjacent tokens would leave no delimiter; this check is what
            // lets ParseLine cast the following element to a character element.
            for (int j = 0; j < lfses.Count - 1; j++)
                if (lfses[j] is TokenFormatSpecElement tokfseThis && lfses[j + 1] is TokenFormatSpecElement tokfseNext)
                    throw new DiscourseParseException($"There are two consecutive tokens '{lfses[j].Text}' and '{lfses[j + 1].Text}' " +
                                                       "in the format specification; please use an in-between character to delimit their boundaries.");

            // Each token type may appear at most once, and a content token is required because it
            // yields the utterance that becomes locutions.
            if (lfses.OfType<TokenFormatSpecElement>().GroupBy(tokfse => tokfse.Type).Any(gr => gr.Count() > 1))
                throw new DiscourseParseException("There are repeated tokens in the format specification.");

            if (!lfses.OfType<TokenFormatSpecElement>().Any(tokfse => tokfse.Type == TokenType.Content))
                throw new DiscourseParseException("There is no content token in the format specification.");

            return lfses;
        }

        internal void ParseDiscourse(TextRange tr, string strFormatSpec, DiscourseParseOptions dpop)
        {
            IReadOnlyList<FormatSpecElement> fses = CompileFormatSpec(strFormatSpec);

            string strText = m_arm.TextContent.GetTextFromRange(tr);

            // Ignored text is removed before splitting; positions recorded afterwards are relative
            // to the text with ignores removed, offset by the range start, and the locution ranges
            // are mapped back to the full text through the removed ranges.
            (string strTextNoIgnores, IReadOnlyList<TextRange> trsIgnored) = TextParser.RemoveTextToIgnore(strText, m_arm.IgnoreTextTokens);
            m_trsIgnored = trsIgnored.Select(trIgnored => TextRange.FromStartAndLength(tr.Start + trIgnored.Start, trIgnored.Length)).ToList();

            List<(string strLine, int iPos)> lsLines = SplitInLines(strTextNoIgnores, tr.Start);

            List<(TimeSpan tsStart,
                   TimeSpan tsEnd,
                   string strSpeaker,
                   string strUtterance,
                   TextRange trUtterance)> lParseLineResults = new List<(TimeSpan tsStart, TimeSpan tsEnd, string strSpeaker, string strUtterance, TextRange trUtterance)>();

            foreach ((string strLine, int iPos) in lsLines)
            {
                (TimeSpan tsStart,
                 TimeSpan tsEnd,
                 string strSpeaker,
                 string strUtterance,
                 TextRange trUtterance) pr = ParseLine((strLine, iPos), fses);

                lParseLineResults.Add(pr);
            }

            // Time handling is decided by the spec, not by individual lines; a line with no value
            // for a time token keeps TimeSpan.MinValue from ParseLine.
            bool bIsParsingStartTimes = fses.OfType<TokenFormatSpecElement>().Any(tokfse => tokfse.Type == TokenType.StartTime);
            bool bIsParsingEndTimes = fses.OfType<TokenFormatSpecElement>().Any(tokfse => tokfse.Type == TokenType.EndTime);

            double? dGlobalUtteranceSpeed = null;
            // With start times but no end times, the last line's duration is unknown, so an
            // average rate in characters per second is taken from all earlier lines over the span
            // from the first start to the last. Example: with starts at 0s, 10s and 20s, the first
            // two utterances of 40 and 59 characters join to 100 characters (the '\r' separator
            // counts), giving 5 characters per second. If the first and last starts are equal, the
            // double division gives infinity or NaN rather than an exception.
            if (bIsParsingStartTimes && !bIsParsingEndTimes && lParseLineResults.Count >= 2)
            {
                TimeSpan tsTotalTime = lParseLineResults.Last().tsStart - lParseLineResults.First().tsStart;
                string strAllUtterances = string.Join('\r', lParseLineResults.SkipLast(1).Select(tu => tu.strUtterance));

                dGlobalUtteranceSpeed = strAllUtterances.Length / tsTotalTime.TotalSeconds;
            }

            // Speakers named anywhere are created before any locution is added, so FindSpeaker in
            // ProcessLineResults resolves every non-empty name; empty names are skipped here and
            // handled there by a fallback.
            lParseLineResults.Select(tu => tu.strSpeaker)
                             .Where(str => str != string.Empty)
                             .Distinct()
                             .ForEach(strSpeaker => CreateSpeakerIfNeeded(strSpeaker));

            ProcessLineResults(lParseLineResults, bIsParsingStartTimes, bIsParsingEndTimes, dGlobalUtteranceSpeed, dpop);
        }

        private static TokenType GetTokenTypeFromText(string strTokenText)
        {
            TokenType toktyRes;

            // Matching is case-insensitive, so "{content}" and "{Content}" both work; the caller
            // has already trimmed spaces inside the braces.
            switch (strTokenText.ToLower())
            {
                case "starttime":
                    toktyRes = TokenType.StartTime;
                    break;

                case "endtime":
                    toktyRes = TokenType.EndTime;
                    break;

                case "speaker":
                    toktyRes = TokenType.Speaker;
                    break;

                case "content":
                    toktyRes = TokenType.Content;
                    break;

                default:
                    toktyRes = TokenType.Unknown;
                    break;
            }

            return toktyRes;
        }

        /// <summary>
        /// Splits only on '\r' and appends one as a sentinel so the final line is emitted; a '\n'
        /// stays in the line text and is removed only where trimming reaches it. Whitespace-only
        /// lines are dropped, and each kept line's verbatim text is paired with the position of its
        /// first non-whitespace character plus iOffset. Example: "A: hi\r\r  B: yo" with iOffset 0
        /// yields ("A: hi", 0) and ("  B: yo", 9).
        /// </summary>
        private static List<(string strLine, int iPos)> SplitInLines(string strText, int iOffset)
        {
            List<(string strLine, int iPos)> lsLines = new List<(string strLine, int iPos)>();

            StringBuilder sb = new StringBuilder(strText.Length);
            strText += '\r';
            int iBeginLinePos = 0;

            for (int i = 0; i < strText.Length; i++)
            {
                char chCurrent = strText[i];

                if (chCurrent == '\r')
                {
                    string strLineVerbatim = sb.ToString();
                    string strTrimmedLine = strLineVerbatim.Trim();
                    if (strTrimmedLine.Length > 0)
                    {
                        iBeginLinePos += strLineVerbatim.IndexOf(strTrimmedLine);
                        lsLines.Add((strLineVerbatim, iBeginLinePos + iOffset));
                    }

                    sb.Clear();
                    iBeginLinePos = i + 1;
                }
                else
                    sb.Append(chCurrent);
            }

            return lsLines;
        }

        /// <summary>
        /// Walks the spec elements and the line together, skipping whitespace before each element.
        /// A character element must match the next non-blank character exactly. A token takes the
        /// text up to the next occurrence of the following character, or the rest of the line if it
        /// is the last element. If the line runs out first, the loop stops and the remaining parts
        /// stay empty without an error. Example: with '[', StartTime, ']', Speaker, ':', Content,
        /// the line "[00:01] Ann: Hello there." gives start "00:01", speaker "Ann" and utterance
        /// "Hello there.".
        /// </summary>
        private static (TimeSpan tsStart,
                        TimeSpan tsEnd,
                        string strSpeaker,
                        string strUtterance,
                        TextRange trUtterance) ParseLine((string strLine, int iPos) tuLine, IReadOnlyList<FormatSpecElement> fses)
        {
            string strStartTime = string.Empty;
            string strEndTime = string.Empty;
            string strSpeaker = string.Empty;
            string strUtterance = string.Empty;
            TextRange trUtterance = TextRange.Empty;

            int iFormatSpecIndex = 0;
            int iLinePosIndex = 0;

            while (iFormatSpecIndex < fses.Count)
            {
                if (iLinePosIndex >= tuLine.strLine.Length)
                    break;

                while (iLinePosIndex < tuLine.strLine.Length && char.IsWhiteSpace(tuLine.strLine[iLinePosIndex]))
                    iLinePosIndex++;

                if (iLinePosIndex >= tuLine.strLine.Length)
                    break;

                switch (fses[iFormatSpecIndex])
                {
                    case CharFormatSpecElement cfse:
                        if (tuLine.strLine[iLinePosIndex] != cfse.Character)
                            throw new DiscourseParseException($"Expected character '{cfse.Character}' " +
                                                              $"at position {iLinePosIndex} " +
                                                              $"in line '{tuLine.strLine}'.");

                        iFormatSpecIndex++;
                        iLinePosIndex++;

                        break;

                    case TokenFormatSpecElement tokfse:
                        int iNextCharacterPos;

                        if (iFormatSpecIndex == fses.Count - 1)
                            iNextCharacterPos = tuLine.strLine.Length;
                        else
                        {
                            char chNext = ((CharFormatSpecElement)fses[iFormatSpecIndex + 1]).Character;
                            // The search begins one past the token start, so a token value has at
                            // least one character, and it stops at the first match: a speaker name
                            // containing the delimiter is cut there, while a token at the end of
                            // the spec keeps the rest of the line.
                            iNextCharacterPos = tuLine.strLine.IndexOf(chNext, iLinePosIndex + 1);

                            if (iNextCharacterPos == -1)
                                throw new DiscourseParseException($"Expected character marker '{chNext}' after '{tokfse.Type}' token in line '{tuLine.strLine}'.");
                        }

                        string strUntrimmedPart = tuLine.strLine[iLinePosIndex..iNextCharacterPos];
                        string strPart = strUntrimmedPart.Trim();

                        // Moving to the first non-blank character of the value makes the content
                        // range begin at the trimmed utterance rather than at the spaces before
                        // it.
                        iLinePosIndex += strUntrimmedPart.IndexOf(strPart);

                        switch (tokfse.Type)
                        {
                            case TokenType.StartTime:
                                strStartTime = strPart;
                                break;

                            case TokenType.EndTime:
                                strEndTime = strPart;
                                break;

                            case TokenType.Speaker:
                                strSpeaker = strPart;
                                break;

                            case TokenType.Content:
                                strUtterance = strPart;
                                trUtterance = TextRange.FromStartAndLength(tuLine.iPos + iLinePosIndex, strPart.Length);
                                break;

                            default:
                                throw new InvalidOperationException("Unknown token type '" + tokfse.Type + "'.");
                        }

                        iFormatSpecIndex++;
                        iLinePosIndex = iNextCharacterPos;

                        break;

                    default:
                        throw new InvalidOperationException("Unknown type of format spec element " +
                                                            "'" + fses[iFormatSpecIndex].GetType().Name + "'.");
                }
            }

            // A missing time value leaves TimeSpan.MinValue, as does a spec without that token; a
            // present value is passed through DataConversion.AdjustTimeSpanFromInput and must then
            // parse with TimeSpan.TryParse, or the whole parse fails.
            TimeSpan tsStart = TimeSpan.MinValue;

            if (strStartTime != string.Empty)
            {
                strStartTime = DataConversion.AdjustTimeSpanFromInput(strStartTime);

                if (!TimeSpan.TryParse(strStartTime, out tsStart))
                    throw new DiscourseParseException("Can't interpret '" + strStartTime + "' as a timestamp.");
            }

            TimeSpan tsEnd = TimeSpan.MinValue;

            if (strEndTime != string.Empty)
            {
                strEndTime = DataConversion.AdjustTimeSpanFromInput(strEndTime);

                if (!TimeSpan.TryParse(strEndTime, out tsEnd))
                    throw new DiscourseParseException($"Can't interpret '{strEndTime}' as a timestamp.");
            }

            return (tsStart, tsEnd, strSpeaker, strUtterance, trUtterance);
        }

        /// <summary>
        /// Maps a position in the text with ignored ranges removed to the full text, adding the
        /// length of each ignored range that starts at or before it.
        /// </summary>
        private int ToFullTextPosition(int iPos)
        {
            // Because iPos grows as each range is passed, later ranges are compared with the
            // already shifted value. Example: ranges at 5 (length 3) and 12 (length 2) map 10 to
            // 13 and then, since 12 <= 13, to 15.
            foreach (TextRange trIgnored in m_trsIgnored)
                if (trIgnored.Start <= iPos)
                    iPos += trIgnored.Length;

            return iPos;
        }

        /// <summary>
        /// Returns the existing speaker with this name, adding one to the model only when
        /// FindSpeaker returns null.
        /// </summary>
        private Speaker CreateSpeakerIfNeeded(string strName)
        {
            Speaker spk = m_arm.FindSpeaker(strName);

            spk ??= m_arm.AddNewSpeaker(strName);

            return spk;
        }

        /// <summary>
        /// Lines are handled in order, and the last locution is carried across line boundaries, so
        /// a transition links the final sentence of one line to the first sentence of the next.
        /// </summary>
        private void ProcessLineResults(List<(TimeSpan tsStart,
                                              TimeSpan tsEnd,
                                              string strSpeaker,
                                              string strUtterance,
                                              TextRange trUtterance)> tusParseLineResults,
                                        bool bIsParsingStartTimes,
                                        bool bIsParsingEndTimes,
                                        double? dGlobalUtteranceSpeed,
                                        DiscourseParseOptions dpop)
        {
            Locution locLast = null;

            int iResultIndex = 0;
            foreach ((TimeSpan tsStart,
                      TimeSpan tsEnd,
                      string strSpeaker,
                      string strUtterance,
                      TextRange trUtterance) in tusParseLineResults)
            {
                Speaker spk = m_arm.FindSpeaker(strSpeaker);

                // A line whose speaker is empty or not found falls back to the first listed
                // speaker, creating "Unknown" only when the model has none; later unnamed lines
                // then take the first listed speaker.
                if (spk == null)
                {
                    if (m_arm.Speakers.Count == 0)
                        spk = m_arm.AddNewSpeaker("Unknown");
                    else
                        spk = m_arm.Speakers.ElementAt(0);
                }

                double? dUtteranceSpeed = null;

                // Speed is measured in characters of the utterance per second. With end times, the
                // duration is end minus start; otherwise it is the gap to the next line's start,
                // and the last line uses the global speed, which returns that same speed. Without
                // start times, no locution times are set.
                if (bIsParsingStartTimes)
                {
                    TimeSpan? tsgUtteranceDuration = null;

                    if (bIsParsingEndTimes)
                        tsgUtteranceDuration = tsEnd - tsStart;
                    else if (iResultIndex < tusParseLineResults.Count - 1)
                        tsgUtteranceDuration = tusParseLineResults[iResultIndex + 1].tsStart - tsStart;
                    else if (dGlobalUtteranceSpeed != null)
                        tsgUtteranceDuration = TimeSpan.FromSeconds(strUtterance.Length / dGlobalUtteranceSpeed.Value);

                    if (tsgUtteranceDuration != null)
                        dUtteranceSpeed = strUtterance.Length / tsgUtteranceDuration.Value.TotalSeconds;
                }

                // Sentence times are estimated by consuming the utterance at its speed: each
                // sentence ends after its SimpleText length divided by the speed, and the next
                // sentence starts there. Example: a line at 10s with speed 5 and sentences of 20
                // and 15 characters gives 10–14s and 14–17s. With end times, the last sentence
                // ends exactly at the line's end time.
                TimeSpan tsCurrentUtteranceInternalStart = tsStart;
                TextParser tpar = new TextParser(strUtterance, m_arm.TextContent.Language);
                tpar.ParseText();
                    
                int iSentenceCount = 0;
                foreach (SentenceInfo si in tpar.SentenceInfos)
                {
                    // Sentence ranges are relative to the utterance, so they are shifted by the
                    // utterance start and mapped past the ignored text to become absolute
                    // positions in the full text.
                    TextRange trSentence = TextRange.FromStartAndEnd(ToFullTextPosition(trUtterance.Start + si.TextRange.Start), ToFullTextPosition(trUtterance.Start + si.TextRange.End));
                        
                    Locution loc = m_arm.AddNewLocution(spk, trSentence);

                    if (bIsParsingStartTimes)
                        loc.StartTime = tsCurrentUtteranceInternalStart;

                    if (bIsParsingStartTimes)
                    {
                        if (bIsParsingEndTimes && iSentenceCount == tpar.SentenceInfos.Count - 1)
                            loc.EndTime = tsEnd;
                        else
                        if (dUtteranceSpeed != null)
                        {
                            loc.EndTime = TimeSpan.FromSeconds(loc.StartTime.Value.TotalSeconds + loc.SimpleText.Length / dUtteranceSpeed.Value);
                            tsCurrentUtteranceInternalStart = loc.EndTime.Value;
                        }
                    }
                        
                    // When transitions are enabled, every locution after the first is linked to
                    // the previous one; the same speaker gives Adding, and a change of speaker
                    // gives TurnTaking.
                    if (locLast != null && dpop.CreateTransitions)
                    {
                        Transition trsn = m_arm.AddNewTransition(locLast, loc);

                        trsn.Type = locLast.Speaker == loc.Speaker
                                      ? TransitionType.Adding
                                      : TransitionType.TurnTaking;
                    }

                    // Each locution gets its own proposition, built from the locution's text and
                    // the line's speaker and asserted literally.
                    if(dpop.CreatePropositionsAndAssertings)
                    {
                        Proposition prp = m_arm.AddNewProposition(spk, loc.SimpleText);

                        Asserting assg = m_arm.AddNewAsserting(loc, prp);

                        assg.Type = AssertingType.Literal;
                    }

                    locLast = loc;

                    iSentenceCount++;
                }

                iResultIndex++;
            }
        }
        #endregion
    }
}

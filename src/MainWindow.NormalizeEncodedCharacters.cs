/*
 * Rewrites a string in place through a fixed chain of substring substitutions, with every search
 * and replacement string fetched by number from StringTable. The method picks one of two
 * substitution tables, depending on which marker strings the text contains. It applies that
 * table's pairs strictly in order and writes each intermediate result back through the ref
 * parameter. Nothing is shared beyond the caller's variable. Any exception is swallowed, so the
 * caller sees whatever the chain had produced when it stopped.
 */
using System;
using System.Windows.Forms;

namespace MBOXConverterWizard
{
    /// <summary>
    /// Backup Thunderbird E-Mail
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Takes text by ref, so the caller's variable is overwritten and no value is returned. At
        /// most one table runs per call. The first runs when either of two case-insensitive markers
        /// is found and a third marker is also present. The second runs only when neither of the
        /// first two markers is found but its own marker is. If one of the first two markers is
        /// found but the third is absent, nothing changes, because the else branch is not reached.
        /// </summary>
        private void NormalizeEncodedCharacters(ref string text)
        {
            // The try also covers the marker tests, so a null text, whose IndexOf call throws,
            // ends the method quietly and leaves the caller's variable null.
            try
            {
                // Both markers are searched from index 0 with OrdinalIgnoreCase, so a match needs
                // the same characters in any letter case. Either marker alone is enough to enter
                // this branch and to shut out the else branch below.
                if (text.IndexOf(StringTable.Get(26272), 0, StringComparison.OrdinalIgnoreCase) >= 0 || text.IndexOf(StringTable.Get(26293), 0, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Unlike the test above, this IndexOf overload passes no StringComparison, so
                    // it uses the current culture's case-sensitive comparison, and the outcome can
                    // depend on the thread culture. If it fails, the method returns with text
                    // unchanged.
                    if (text.IndexOf(StringTable.Get(26304), 0) >= 0)
                    {
                        // String.Replace with two strings matches ordinally and case-sensitively.
                        // It replaces every non-overlapping occurrence, scanning left to right.
                        // Replacing with the empty string deletes each occurrence outright, as
                        // this line and several later ones do.
                        text = text.Replace(StringTable.Get(26307), "");
                        // Each step works on the output of the one before it, so the order of
                        // these lines is part of the behaviour. A replacement produced here can be
                        // matched by a later search string, and a search string that appears only
                        // after an earlier pair has run depends on that pair staying above it.
                        // Reordering or merging pairs can change the final text.
                        text = text.Replace(StringTable.Get(26320), StringTable.Get(26333));
                        text = text.Replace(StringTable.Get(26336), StringTable.Get(26349));
                        text = text.Replace(StringTable.Get(26352), StringTable.Get(26365));
                        text = text.Replace(StringTable.Get(26368), StringTable.Get(26381));
                        text = text.Replace(StringTable.Get(26384), StringTable.Get(26397));
                        text = text.Replace(StringTable.Get(26400), StringTable.Get(26413));
                        text = text.Replace(StringTable.Get(26416), StringTable.Get(26429));
                        text = text.Replace(StringTable.Get(26432), StringTable.Get(26445));
                        text = text.Replace(StringTable.Get(26448), StringTable.Get(26461));
                        text = text.Replace(StringTable.Get(26464), StringTable.Get(26477));
                        text = text.Replace(StringTable.Get(26480), StringTable.Get(26493));
                        text = text.Replace(StringTable.Get(26496), StringTable.Get(26509));
                        // A deletion in the middle of the chain can join characters that were
                        // separated, which lets later search strings match across the removed
                        // piece.
                        text = text.Replace(StringTable.Get(26512), "");
                        text = text.Replace(StringTable.Get(26525), StringTable.Get(26538));
                        text = text.Replace(StringTable.Get(26541), StringTable.Get(26554));
                        text = text.Replace(StringTable.Get(26557), StringTable.Get(26570));
                        text = text.Replace(StringTable.Get(26573), StringTable.Get(26586));
                        text = text.Replace(StringTable.Get(26589), StringTable.Get(26602));
                        text = text.Replace(StringTable.Get(26605), StringTable.Get(26618));
                        text = text.Replace(StringTable.Get(26621), StringTable.Get(26634));
                        text = text.Replace(StringTable.Get(26637), StringTable.Get(26650));
                        text = text.Replace(StringTable.Get(26653), StringTable.Get(26666));
                        text = text.Replace(StringTable.Get(26669), StringTable.Get(26682));
                        text = text.Replace(StringTable.Get(26685), StringTable.Get(26698));
                        text = text.Replace(StringTable.Get(26701), StringTable.Get(26714));
                        text = text.Replace(StringTable.Get(26717), StringTable.Get(26730));
                        text = text.Replace(StringTable.Get(26733), StringTable.Get(26746));
                        text = text.Replace(StringTable.Get(26749), StringTable.Get(26762));
                        text = text.Replace(StringTable.Get(26765), StringTable.Get(26778));
                        text = text.Replace(StringTable.Get(26781), StringTable.Get(26794));
                        text = text.Replace(StringTable.Get(26797), StringTable.Get(26810));
                        text = text.Replace(StringTable.Get(26813), StringTable.Get(26826));
                        text = text.Replace(StringTable.Get(26829), StringTable.Get(26842));
                        text = text.Replace(StringTable.Get(26845), StringTable.Get(26858));
                        text = text.Replace(StringTable.Get(26861), StringTable.Get(26874));
                        text = text.Replace(StringTable.Get(26877), StringTable.Get(26890));
                        text = text.Replace(StringTable.Get(26893), StringTable.Get(26906));
                        text = text.Replace(StringTable.Get(26909), StringTable.Get(26922));
                        text = text.Replace(StringTable.Get(26925), StringTable.Get(26938));
                        text = text.Replace(StringTable.Get(26941), StringTable.Get(26954));
                        text = text.Replace(StringTable.Get(26957), StringTable.Get(26970));
                        text = text.Replace(StringTable.Get(26973), StringTable.Get(26986));
                        text = text.Replace(StringTable.Get(26989), StringTable.Get(27002));
                        text = text.Replace(StringTable.Get(27005), StringTable.Get(27018));
                        text = text.Replace(StringTable.Get(27021), StringTable.Get(27034));
                        text = text.Replace(StringTable.Get(27037), StringTable.Get(27050));
                        text = text.Replace(StringTable.Get(27053), StringTable.Get(27066));
                        text = text.Replace(StringTable.Get(27069), StringTable.Get(27082));
                        text = text.Replace(StringTable.Get(27085), StringTable.Get(27098));
                        text = text.Replace(StringTable.Get(27101), StringTable.Get(27114));
                        text = text.Replace(StringTable.Get(27117), StringTable.Get(27130));
                        text = text.Replace(StringTable.Get(27133), StringTable.Get(27146));
                        text = text.Replace(StringTable.Get(27149), StringTable.Get(27162));
                        text = text.Replace(StringTable.Get(27165), StringTable.Get(27178));
                        text = text.Replace(StringTable.Get(27181), "");
                        text = text.Replace(StringTable.Get(27194), StringTable.Get(27207));
                        text = text.Replace(StringTable.Get(27210), StringTable.Get(27223));
                        text = text.Replace(StringTable.Get(27226), StringTable.Get(27239));
                        text = text.Replace(StringTable.Get(27242), StringTable.Get(27255));
                        text = text.Replace(StringTable.Get(27258), StringTable.Get(27271));
                        text = text.Replace(StringTable.Get(27274), StringTable.Get(27287));
                        text = text.Replace(StringTable.Get(27290), StringTable.Get(27303));
                        text = text.Replace(StringTable.Get(27306), StringTable.Get(27319));
                        text = text.Replace(StringTable.Get(27322), StringTable.Get(27335));
                        text = text.Replace(StringTable.Get(27338), StringTable.Get(27351));
                        text = text.Replace(StringTable.Get(27354), StringTable.Get(27367));
                        text = text.Replace(StringTable.Get(27370), StringTable.Get(27383));
                        text = text.Replace(StringTable.Get(27386), StringTable.Get(27399));
                        text = text.Replace(StringTable.Get(27402), StringTable.Get(27415));
                        text = text.Replace(StringTable.Get(27418), StringTable.Get(27431));
                        text = text.Replace(StringTable.Get(27434), StringTable.Get(27447));
                        text = text.Replace(StringTable.Get(27450), StringTable.Get(27463));
                        text = text.Replace(StringTable.Get(27466), StringTable.Get(27479));
                        text = text.Replace(StringTable.Get(27482), StringTable.Get(27495));
                        text = text.Replace(StringTable.Get(27498), StringTable.Get(27511));
                        text = text.Replace(StringTable.Get(27514), StringTable.Get(27527));
                        text = text.Replace(StringTable.Get(27530), StringTable.Get(27543));
                        text = text.Replace(StringTable.Get(27546), StringTable.Get(27559));
                        text = text.Replace(StringTable.Get(27562), StringTable.Get(27575));
                        text = text.Replace(StringTable.Get(27578), StringTable.Get(27591));
                        text = text.Replace(StringTable.Get(27594), StringTable.Get(27607));
                        text = text.Replace(StringTable.Get(27610), StringTable.Get(27623));
                        text = text.Replace(StringTable.Get(27626), StringTable.Get(27639));
                        text = text.Replace(StringTable.Get(27642), StringTable.Get(27655));
                        text = text.Replace(StringTable.Get(27658), StringTable.Get(27671));
                        text = text.Replace(StringTable.Get(27674), StringTable.Get(27687));
                        text = text.Replace(StringTable.Get(27690), StringTable.Get(27703));
                        text = text.Replace(StringTable.Get(27706), StringTable.Get(27719));
                        text = text.Replace(StringTable.Get(27722), StringTable.Get(27735));
                        text = text.Replace(StringTable.Get(27738), StringTable.Get(27751));
                        text = text.Replace(StringTable.Get(27754), StringTable.Get(27767));
                        text = text.Replace(StringTable.Get(27770), StringTable.Get(27783));
                        text = text.Replace(StringTable.Get(27786), StringTable.Get(27799));
                        text = text.Replace(StringTable.Get(27802), StringTable.Get(27815));
                        text = text.Replace(StringTable.Get(27818), StringTable.Get(27831));
                        text = text.Replace(StringTable.Get(27834), StringTable.Get(27853));
                        // These last removals and the closing substitution run after every pair
                        // above, so they see text already rewritten by the whole table. The string
                        // deleted on the next line is one the else branch writes in on two of its
                        // lines.
                        text = text.Replace(StringTable.Get(27856), "");
                        text = text.Replace(StringTable.Get(27875), "");
                        // The last step replaces the string (key 3686) that the else branch writes
                        // on one of its lines. Only one branch runs per call, so that output from
                        // the else branch survives unless the result is passed through the method
                        // again.
                        text = text.Replace(StringTable.Get(3686), StringTable.Get(22766));
                    }
                }
                else if (text.IndexOf(StringTable.Get(27878), 0) >= 0)
                {

                    // This branch enters on a culture-sensitive check of its own marker and then
                    // applies its table with no second gating test. Many of its replacement values
                    // use the same keys the first branch uses as replacements. The two tables thus
                    // converge on shared output strings while matching different input strings.
                    text = text.Replace(StringTable.Get(27881), StringTable.Get(27875));
                    text = text.Replace(StringTable.Get(27892), StringTable.Get(27098));
                    text = text.Replace(StringTable.Get(27903), StringTable.Get(27114));
                    text = text.Replace(StringTable.Get(27914), StringTable.Get(27130));
                    text = text.Replace(StringTable.Get(27925), StringTable.Get(27146));
                    text = text.Replace(StringTable.Get(27936), StringTable.Get(27162));
                    text = text.Replace(StringTable.Get(27947), StringTable.Get(27178));
                    text = text.Replace(StringTable.Get(27958), StringTable.Get(27207));
                    text = text.Replace(StringTable.Get(27969), StringTable.Get(27223));
                    text = text.Replace(StringTable.Get(27980), StringTable.Get(27239));
                    text = text.Replace(StringTable.Get(27991), StringTable.Get(27255));
                    text = text.Replace(StringTable.Get(28002), StringTable.Get(27271));
                    // Deletions are interleaved with substitutions here just as in the first
                    // table; removing a piece early can create new matches for the pairs that
                    // follow.
                    text = text.Replace(StringTable.Get(28013), "");
                    text = text.Replace(StringTable.Get(28024), StringTable.Get(27335));
                    text = text.Replace(StringTable.Get(28035), StringTable.Get(27351));
                    text = text.Replace(StringTable.Get(28046), StringTable.Get(27367));
                    text = text.Replace(StringTable.Get(28057), StringTable.Get(27383));
                    text = text.Replace(StringTable.Get(28068), StringTable.Get(27399));
                    text = text.Replace(StringTable.Get(28079), StringTable.Get(27415));
                    text = text.Replace(StringTable.Get(28090), "");
                    text = text.Replace(StringTable.Get(28101), StringTable.Get(27447));
                    text = text.Replace(StringTable.Get(28112), StringTable.Get(27463));
                    // The replacement key here, 26970, is one the first table also writes, but
                    // there it sits much earlier in the chain. The relative order of pairs differs
                    // between the two branches, so the same output can be exposed to different
                    // later pairs.
                    text = text.Replace(StringTable.Get(28123), StringTable.Get(26970));
                    text = text.Replace(StringTable.Get(28134), StringTable.Get(27479));
                    text = text.Replace(StringTable.Get(28145), StringTable.Get(27495));
                    text = text.Replace(StringTable.Get(28156), StringTable.Get(27511));
                    text = text.Replace(StringTable.Get(28167), StringTable.Get(27527));
                    text = text.Replace(StringTable.Get(28178), StringTable.Get(27543));
                    text = text.Replace(StringTable.Get(28189), StringTable.Get(27559));
                    text = text.Replace(StringTable.Get(28200), StringTable.Get(27575));
                    text = text.Replace(StringTable.Get(28211), StringTable.Get(27875));
                    text = text.Replace(StringTable.Get(28222), StringTable.Get(27607));
                    text = text.Replace(StringTable.Get(28233), StringTable.Get(27623));
                    text = text.Replace(StringTable.Get(28244), StringTable.Get(27639));
                    text = text.Replace(StringTable.Get(28255), StringTable.Get(27655));
                    text = text.Replace(StringTable.Get(28266), StringTable.Get(27671));
                    text = text.Replace(StringTable.Get(28277), StringTable.Get(27687));
                    text = text.Replace(StringTable.Get(28288), "");
                    text = text.Replace(StringTable.Get(28299), StringTable.Get(27719));
                    text = text.Replace(StringTable.Get(28310), StringTable.Get(27735));
                    text = text.Replace(StringTable.Get(28321), StringTable.Get(27751));
                    text = text.Replace(StringTable.Get(28332), StringTable.Get(27767));
                    text = text.Replace(StringTable.Get(28343), StringTable.Get(27783));
                    text = text.Replace(StringTable.Get(28354), StringTable.Get(27831));
                    // A run of deletions follows, each stripping every occurrence of its search
                    // string. They run in sequence, so text removed by one line is no longer
                    // visible to the next.
                    text = text.Replace(StringTable.Get(28365), "");
                    text = text.Replace(StringTable.Get(28376), "");
                    text = text.Replace(StringTable.Get(28387), "");
                    text = text.Replace(StringTable.Get(28398), "");
                    text = text.Replace(StringTable.Get(28409), "");
                    text = text.Replace(StringTable.Get(28420), "");
                    text = text.Replace(StringTable.Get(28431), "");
                    text = text.Replace(StringTable.Get(28442), StringTable.Get(26477));
                    text = text.Replace(StringTable.Get(28453), "");
                    text = text.Replace(StringTable.Get(28464), "");
                    // The replacement key 22763 is not one the first table writes; the first
                    // table's closing step writes 22766 instead.
                    text = text.Replace(StringTable.Get(28475), StringTable.Get(22763));
                    text = text.Replace(StringTable.Get(28486), "");
                    text = text.Replace(StringTable.Get(28497), "");
                    text = text.Replace(StringTable.Get(28508), "");
                    text = text.Replace(StringTable.Get(28519), "");
                    text = text.Replace(StringTable.Get(28530), "");
                    text = text.Replace(StringTable.Get(28541), "");
                    text = text.Replace(StringTable.Get(28552), "");
                    text = text.Replace(StringTable.Get(28563), "");
                    text = text.Replace(StringTable.Get(28574), "");
                    text = text.Replace(StringTable.Get(28585), StringTable.Get(26730));
                    text = text.Replace(StringTable.Get(28596), "");
                    text = text.Replace(StringTable.Get(28607), "");
                    text = text.Replace(StringTable.Get(28618), "");
                    // Pairs from here to the end substitute rather than delete, with just one
                    // deletion among them, so each swaps one sequence for another that later pairs
                    // may match again.
                    text = text.Replace(StringTable.Get(28629), StringTable.Get(28640));
                    text = text.Replace(StringTable.Get(28643), StringTable.Get(3039));
                    text = text.Replace(StringTable.Get(28654), StringTable.Get(28665));
                    text = text.Replace(StringTable.Get(28668), StringTable.Get(28679));
                    // The string written here (key 3686) is the one the first table's final line
                    // searches for. Within one call the first table never sees it; it matters only
                    // if the result is fed back through the method and the first branch's markers
                    // are present.
                    text = text.Replace(StringTable.Get(28682), StringTable.Get(3686));
                    text = text.Replace(StringTable.Get(28693), StringTable.Get(28704));
                    text = text.Replace(StringTable.Get(28709), StringTable.Get(28720));
                    text = text.Replace(StringTable.Get(28723), StringTable.Get(28734));
                    text = text.Replace(StringTable.Get(28737), StringTable.Get(28748));
                    text = text.Replace(StringTable.Get(28751), StringTable.Get(28762));
                    text = text.Replace(StringTable.Get(28765), StringTable.Get(28776));
                    // This pair writes in the very string (key 27878) that gated entry into this
                    // branch. The output can therefore contain the marker even when the input's
                    // occurrences were rewritten by earlier pairs.
                    text = text.Replace(StringTable.Get(28779), StringTable.Get(27878));
                    text = text.Replace(StringTable.Get(28790), StringTable.Get(28801));
                    text = text.Replace(StringTable.Get(28804), StringTable.Get(28815));
                    text = text.Replace(StringTable.Get(28818), StringTable.Get(28829));
                    // Likewise, this pair writes the string (key 26304) that the first branch
                    // requires before it applies its table, which matters if the result is fed
                    // back through the method.
                    text = text.Replace(StringTable.Get(28832), StringTable.Get(26304));
                    text = text.Replace(StringTable.Get(28843), StringTable.Get(28854));
                    text = text.Replace(StringTable.Get(28857), StringTable.Get(28868));
                    text = text.Replace(StringTable.Get(28871), StringTable.Get(28882));
                    text = text.Replace(StringTable.Get(28885), StringTable.Get(28896));
                    text = text.Replace(StringTable.Get(28899), "");
                    text = text.Replace(StringTable.Get(28910), StringTable.Get(28921));
                    text = text.Replace(StringTable.Get(28924), StringTable.Get(28935));
                    text = text.Replace(StringTable.Get(28938), StringTable.Get(26842));
                    text = text.Replace(StringTable.Get(28949), StringTable.Get(28960));
                    text = text.Replace(StringTable.Get(28963), StringTable.Get(28974));
                    text = text.Replace(StringTable.Get(28977), StringTable.Get(28988));
                    text = text.Replace(StringTable.Get(28991), StringTable.Get(29002));
                    text = text.Replace(StringTable.Get(29005), StringTable.Get(29016));
                    text = text.Replace(StringTable.Get(29019), StringTable.Get(27034));
                    // This pair uses the same keys as one earlier in this table. By now the text
                    // has passed through all the pairs in between, so it replaces any occurrences
                    // those pairs created as well as any left over.
                    text = text.Replace(StringTable.Get(28178), StringTable.Get(27543));
                    text = text.Replace(StringTable.Get(29030), StringTable.Get(29041));
                    text = text.Replace(StringTable.Get(29044), StringTable.Get(29055));
                    text = text.Replace(StringTable.Get(29058), StringTable.Get(29069));
                    text = text.Replace(StringTable.Get(29072), StringTable.Get(29083));
                    text = text.Replace(StringTable.Get(29086), StringTable.Get(29097));
                    text = text.Replace(StringTable.Get(29100), StringTable.Get(29111));
                    text = text.Replace(StringTable.Get(29114), StringTable.Get(29125));
                    text = text.Replace(StringTable.Get(29128), StringTable.Get(29139));
                    text = text.Replace(StringTable.Get(29142), StringTable.Get(29153));
                    text = text.Replace(StringTable.Get(29156), StringTable.Get(29167));
                    text = text.Replace(StringTable.Get(29170), StringTable.Get(27287));
                    text = text.Replace(StringTable.Get(29181), StringTable.Get(29192));
                    // The last pair repeats keys used a few lines above. It acts only on
                    // occurrences that survived or that the pairs in between produced.
                    text = text.Replace(StringTable.Get(28910), StringTable.Get(28921));
                }
            }
            catch
            {
                // Any exception from a lookup, a search or a replacement is discarded. Every step
                // assigns straight to the ref parameter, so the caller keeps the partly rewritten
                // text from the last completed line. Nothing signals that the chain stopped early.
                ;
            }
        }
    }
}

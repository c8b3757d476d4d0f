/*
 * Exposes the game's saved statistics and settings to other code as read-only int properties on
 * the Version_3 game class. Every property is a one-line getter that returns a Save-prefixed field
 * declared elsewhere in this partial class, so there is no computation, caching, validation or
 * required call order. A read returns whatever the field holds at that moment. The properties come
 * in 30 groups of ten per-suffix statistics, then ten overall totals, twelve medal values and
 * eight display or option settings. None has a setter, so outside code can read these values, but
 * only Version_3 itself can change them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Color_I
{
    public partial class Version_3 : Game
    {
        /// <summary>
        /// First of 30 groups of ten statistics. Each group is keyed by one suffix, here CF, and
        /// keeps the same order: high score, niveau, touch, miss, percent touch, valide, erreur,
        /// percent valide, suite, mult. The public name does not mirror the field: HighScoreCF
        /// reads SaveScoreCF, with no field named SaveHighScoreCF. A search for a group's
        /// high-score field must therefore drop the word High.
        /// </summary>
        public int HighScoreCF
        {
            // A plain field read with no side effects, so calling it every frame costs only the
            // field access. Two reads in a row give the same value unless the field was written
            // between them.
            get { return SaveScoreCF; }
        }
        public int ScoreNiveauCF
        {
            // For the other nine statistics in each group, the property prefix Score stands where
            // the field has Save. The rest of the name is kept, so ScoreNiveauCF maps to
            // SaveNiveauCF.
            get { return SaveNiveauCF; }
        }
        public int ScoreTouchCF
        {
            get { return SaveTouchCF; }
        }
        public int ScoreMissCF
        {
            get { return SaveMissCF; }
        }
        /// <summary>
        /// The getter returns the stored value without computing a percentage from ScoreTouchCF and
        /// ScoreMissCF. Keeping it in step with those two counts depends entirely on the code that
        /// writes SavePercentTouchCF. Being an int, it can hold no fractional part.
        /// </summary>
        public int ScorePercentTouchCF
        {
            get { return SavePercentTouchCF; }
        }
        public int ScoreValideCF
        {
            get { return SaveValideCF; }
        }
        public int ScoreErreurCF
        {
            get { return SaveErreurCF; }
        }
        /// <summary>
        /// Like the touch percentage, this value is not derived here from ScoreValideCF and
        /// ScoreErreurCF. No range check is applied, so a value outside 0 to 100 would pass through
        /// unchanged.
        /// </summary>
        public int ScorePercentValideCF
        {
            get { return SavePercentValideCF; }
        }
        public int ScoreSuiteCF
        {
            get { return SaveSuiteCF; }
        }
        /// <summary>
        /// Returned as stored, with no limit or default applied. A zero here is indistinguishable
        /// from a field that was never written.
        /// </summary>
        public int ScoreMultCF
        {
            get { return SaveMultCF; }
        }


        /// <summary>
        /// Same ten statistics for the CN suffix. Unlike CF, this suffix also has a medal value,
        /// medalCN, further down, and it has an M-prefixed twin group, MCN.
        /// </summary>
        public int HighScoreCN
        {
            get { return SaveScoreCN; }
        }
        public int ScoreNiveauCN
        {
            get { return SaveNiveauCN; }
        }
        public int ScoreTouchCN
        {
            get { return SaveTouchCN; }
        }
        public int ScoreMissCN
        {
            get { return SaveMissCN; }
        }
        public int ScorePercentTouchCN
        {
            get { return SavePercentTouchCN; }
        }
        public int ScoreValideCN
        {
            get { return SaveValideCN; }
        }
        public int ScoreErreurCN
        {
            get { return SaveErreurCN; }
        }
        public int ScorePercentValideCN
        {
            get { return SavePercentValideCN; }
        }
        public int ScoreSuiteCN
        {
            get { return SaveSuiteCN; }
        }
        public int ScoreMultCN
        {
            get { return SaveMultCN; }
        }

        /// <summary>
        /// CE group, with medalCE and the MCE group as its companions. Nothing here is generated or
        /// indexed by suffix. Adding an eleventh statistic means writing a new field and getter by
        /// hand in each of the 30 groups, keeping the same position in every group.
        /// </summary>
        public int HighScoreCE
        {
            get { return SaveScoreCE; }
        }
        public int ScoreNiveauCE
        {
            get { return SaveNiveauCE; }
        }
        public int ScoreTouchCE
        {
            get { return SaveTouchCE; }
        }
        public int ScoreMissCE
        {
            get { return SaveMissCE; }
        }
        public int ScorePercentTouchCE
        {
            get { return SavePercentTouchCE; }
        }
        public int ScoreValideCE
        {
            get { return SaveValideCE; }
        }
        public int ScoreErreurCE
        {
            get { return SaveErreurCE; }
        }
        public int ScorePercentValideCE
        {
            get { return SavePercentValideCE; }
        }
        public int ScoreSuiteCE
        {
            get { return SaveSuiteCE; }
        }
        public int ScoreMultCE
        {
            get { return SaveMultCE; }
        }

        /// <summary>
        /// CL group, the last of the four C-suffixed groups that end in F, N, E and L. It has
        /// medalCL and the MCL counterpart.
        /// </summary>
        public int HighScoreCL
        {
            get { return SaveScoreCL; }
        }
        public int ScoreNiveauCL
        {
            get { return SaveNiveauCL; }
        }
        public int ScoreTouchCL
        {
            get { return SaveTouchCL; }
        }
        public int ScoreMissCL
        {
            get { return SaveMissCL; }
        }
        public int ScorePercentTouchCL
        {
            get { return SavePercentTouchCL; }
        }
        public int ScoreValideCL
        {
            get { return SaveValideCL; }
        }
        public int ScoreErreurCL
        {
            get { return SaveErreurCL; }
        }
        public int ScorePercentValideCL
        {
            get { return SavePercentValideCL; }
        }
        public int ScoreSuiteCL
        {
            get { return SaveSuiteCL; }
        }
        public int ScoreMultCL
        {
            get { return SaveMultCL; }
        }


        /// <summary>
        /// CaF starts the four Ca-suffixed groups, which repeat the F, N, E and L endings of the C
        /// groups. As with CF, no medal property is exposed for this F-ending group.
        /// </summary>
        public int HighScoreCaF
        {
            get { return SaveScoreCaF; }
        }
        public int ScoreNiveauCaF
        {
            get { return SaveNiveauCaF; }
        }
        public int ScoreTouchCaF
        {
            get { return SaveTouchCaF; }
        }
        public int ScoreMissCaF
        {
            get { return SaveMissCaF; }
        }
        public int ScorePercentTouchCaF
        {
            get { return SavePercentTouchCaF; }
        }
        public int ScoreValideCaF
        {
            get { return SaveValideCaF; }
        }
        public int ScoreErreurCaF
        {
            get { return SaveErreurCaF; }
        }
        /// <summary>
        /// Returned directly from SavePercentValideCaF. The getter makes no check against the
        /// valide and erreur counts of the same group.
        /// </summary>
        public int ScorePercentValideCaF
        {
            get { return SavePercentValideCaF; }
        }
        public int ScoreSuiteCaF
        {
            get { return SaveSuiteCaF; }
        }
        public int ScoreMultCaF
        {
            get { return SaveMultCaF; }
        }


        /// <summary>
        /// CaN group, matched by medalCaN below and by the MCaN group in the M-prefixed half.
        /// </summary>
        public int HighScoreCaN
        {
            get { return SaveScoreCaN; }
        }
        public int ScoreNiveauCaN
        {
            get { return SaveNiveauCaN; }
        }
        public int ScoreTouchCaN
        {
            get { return SaveTouchCaN; }
        }
        public int ScoreMissCaN
        {
            get { return SaveMissCaN; }
        }
        public int ScorePercentTouchCaN
        {
            get { return SavePercentTouchCaN; }
        }
        public int ScoreValideCaN
        {
            get { return SaveValideCaN; }
        }
        public int ScoreErreurCaN
        {
            get { return SaveErreurCaN; }
        }
        public int ScorePercentValideCaN
        {
            get { return SavePercentValideCaN; }
        }
        public int ScoreSuiteCaN
        {
            get { return SaveSuiteCaN; }
        }
        public int ScoreMultCaN
        {
            get { return SaveMultCaN; }
        }


        /// <summary>
        /// CaE group, matched by medalCaE and by the MCaE group.
        /// </summary>
        public int HighScoreCaE
        {
            get { return SaveScoreCaE; }
        }
        public int ScoreNiveauCaE
        {
            get { return SaveNiveauCaE; }
        }
        public int ScoreTouchCaE
        {
            get { return SaveTouchCaE; }
        }
        public int ScoreMissCaE
        {
            get { return SaveMissCaE; }
        }
        public int ScorePercentTouchCaE
        {
            get { return SavePercentTouchCaE; }
        }
        public int ScoreValideCaE
        {
            get { return SaveValideCaE; }
        }
        public int ScoreErreurCaE
        {
            get { return SaveErreurCaE; }
        }
        public int ScorePercentValideCaE
        {
            get { return SavePercentValideCaE; }
        }
        public int ScoreSuiteCaE
        {
            get { return SaveSuiteCaE; }
        }
        public int ScoreMultCaE
        {
            get { return SaveMultCaE; }
        }


        /// <summary>
        /// CaL group, the last Ca group, matched by medalCaL and by MCaL.
        /// </summary>
        public int HighScoreCaL
        {
            get { return SaveScoreCaL; }
        }
        public int ScoreNiveauCaL
        {
            get { return SaveNiveauCaL; }
        }
        public int ScoreTouchCaL
        {
            get { return SaveTouchCaL; }
        }
        public int ScoreMissCaL
        {
            get { return SaveMissCaL; }
        }
        public int ScorePercentTouchCaL
        {
            get { return SavePercentTouchCaL; }
        }
        public int ScoreValideCaL
        {
            get { return SaveValideCaL; }
        }
        public int ScoreErreurCaL
        {
            get { return SaveErreurCaL; }
        }
        public int ScorePercentValideCaL
        {
            get { return SavePercentValideCaL; }
        }
        public int ScoreSuiteCaL
        {
            get { return SaveSuiteCaL; }
        }
        public int ScoreMultCaL
        {
            get { return SaveMultCaL; }
        }


        /// <summary>
        /// MF starts the four groups whose suffix begins with M, again ending in F, N, E and L. MF
        /// is a different group from MMF further down: adding the extra leading M to the suffix MF
        /// gives MMF. Picking MF when MMF was meant silently reads the wrong field.
        /// </summary>
        public int HighScoreMF
        {
            get { return SaveScoreMF; }
        }
        public int ScoreNiveauMF
        {
            get { return SaveNiveauMF; }
        }
        public int ScoreTouchMF
        {
            get { return SaveTouchMF; }
        }
        public int ScoreMissMF
        {
            get { return SaveMissMF; }
        }
        public int ScorePercentTouchMF
        {
            get { return SavePercentTouchMF; }
        }
        public int ScoreValideMF
        {
            get { return SaveValideMF; }
        }
        public int ScoreErreurMF
        {
            get { return SaveErreurMF; }
        }
        public int ScorePercentValideMF
        {
            get { return SavePercentValideMF; }
        }
        public int ScoreSuiteMF
        {
            get { return SaveSuiteMF; }
        }
        public int ScoreMultMF
        {
            get { return SaveMultMF; }
        }


        /// <summary>
        /// MN group. Its medal is medalMN, and its M-prefixed twin is MMN, not MN itself.
        /// </summary>
        public int HighScoreMN
        {
            get { return SaveScoreMN; }
        }
        public int ScoreNiveauMN
        {
            get { return SaveNiveauMN; }
        }
        public int ScoreTouchMN
        {
            get { return SaveTouchMN; }
        }
        public int ScoreMissMN
        {
            get { return SaveMissMN; }
        }
        public int ScorePercentTouchMN
        {
            get { return SavePercentTouchMN; }
        }
        public int ScoreValideMN
        {
            get { return SaveValideMN; }
        }
        public int ScoreErreurMN
        {
            get { return SaveErreurMN; }
        }
        public int ScorePercentValideMN
        {
            get { return SavePercentValideMN; }
        }
        public int ScoreSuiteMN
        {
            get { return SaveSuiteMN; }
        }
        public int ScoreMultMN
        {
            get { return SaveMultMN; }
        }

        /// <summary>
        /// ME group, with medalME and the MME twin.
        /// </summary>
        public int HighScoreME
        {
            get { return SaveScoreME; }
        }
        public int ScoreNiveauME
        {
            get { return SaveNiveauME; }
        }
        public int ScoreTouchME
        {
            get { return SaveTouchME; }
        }
        public int ScoreMissME
        {
            get { return SaveMissME; }
        }
        public int ScorePercentTouchME
        {
            get { return SavePercentTouchME; }
        }
        public int ScoreValideME
        {
            get { return SaveValideME; }
        }
        public int ScoreErreurME
        {
            get { return SaveErreurME; }
        }
        public int ScorePercentValideME
        {
            get { return SavePercentValideME; }
        }
        public int ScoreSuiteME
        {
            get { return SaveSuiteME; }
        }
        public int ScoreMultME
        {
            get { return SaveMultME; }
        }

        /// <summary>
        /// ML group, with medalML and the MML twin.
        /// </summary>
        public int HighScoreML
        {
            get { return SaveScoreML; }
        }
        public int ScoreNiveauML
        {
            get { return SaveNiveauML; }
        }
        public int ScoreTouchML
        {
            get { return SaveTouchML; }
        }
        public int ScoreMissML
        {
            get { return SaveMissML; }
        }
        public int ScorePercentTouchML
        {
            get { return SavePercentTouchML; }
        }
        public int ScoreValideML
        {
            get { return SaveValideML; }
        }
        public int ScoreErreurML
        {
            get { return SaveErreurML; }
        }
        public int ScorePercentValideML
        {
            get { return SavePercentValideML; }
        }
        public int ScoreSuiteML
        {
            get { return SaveSuiteML; }
        }
        public int ScoreMultML
        {
            get { return SaveMultML; }
        }


        /// <summary>
        /// SC, SCa and SM are three groups with no F, N, E or L ending. Each still carries all ten
        /// statistics and one medal value: medalSC, medalSCa and medalSM.
        /// </summary>
        public int HighScoreSC
        {
            get { return SaveScoreSC; }
        }
        public int ScoreNiveauSC
        {
            get { return SaveNiveauSC; }
        }
        public int ScoreTouchSC
        {
            get { return SaveTouchSC; }
        }
        public int ScoreMissSC
        {
            get { return SaveMissSC; }
        }
        public int ScorePercentTouchSC
        {
            get { return SavePercentTouchSC; }
        }
        public int ScoreValideSC
        {
            get { return SaveValideSC; }
        }
        public int ScoreErreurSC
        {
            get { return SaveErreurSC; }
        }
        public int ScorePercentValideSC
        {
            get { return SavePercentValideSC; }
        }
        public int ScoreSuiteSC
        {
            get { return SaveSuiteSC; }
        }
        public int ScoreMultSC
        {
            get { return SaveMultSC; }
        }


        /// <summary>
        /// SCa group. The lower-case a is part of the suffix, so SCa and SC are separate field
        /// sets.
        /// </summary>
        public int HighScoreSCa
        {
            get { return SaveScoreSCa; }
        }
        public int ScoreNiveauSCa
        {
            get { return SaveNiveauSCa; }
        }
        public int ScoreTouchSCa
        {
            get { return SaveTouchSCa; }
        }
        public int ScoreMissSCa
        {
            get { return SaveMissSCa; }
        }
        public int ScorePercentTouchSCa
        {
            get { return SavePercentTouchSCa; }
        }
        public int ScoreValideSCa
        {
            get { return SaveValideSCa; }
        }
        public int ScoreErreurSCa
        {
            get { return SaveErreurSCa; }
        }
        public int ScorePercentValideSCa
        {
            get { return SavePercentValideSCa; }
        }
        public int ScoreSuiteSCa
        {
            get { return SaveSuiteSCa; }
        }
        public int ScoreMultSCa
        {
            get { return SaveMultSCa; }
        }


        /// <summary>
        /// SM closes the first 15 groups. Every suffix from CF to SM appears again below with one
        /// extra leading M, giving the remaining 15 groups.
        /// </summary>
        public int HighScoreSM
        {
            get { return SaveScoreSM; }
        }
        public int ScoreNiveauSM
        {
            get { return SaveNiveauSM; }
        }
        public int ScoreTouchSM
        {
            get { return SaveTouchSM; }
        }
        public int ScoreMissSM
        {
            get { return SaveMissSM; }
        }
        public int ScorePercentTouchSM
        {
            get { return SavePercentTouchSM; }
        }
        public int ScoreValideSM
        {
            get { return SaveValideSM; }
        }
        public int ScoreErreurSM
        {
            get { return SaveErreurSM; }
        }
        public int ScorePercentValideSM
        {
            get { return SavePercentValideSM; }
        }
        public int ScoreSuiteSM
        {
            get { return SaveSuiteSM; }
        }
        public int ScoreMultSM
        {
            get { return SaveMultSM; }
        }



        /// <summary>
        /// MCF opens the M-prefixed half: the same ten statistics for each of the first 15
        /// suffixes, in the same order. None of the medal properties further down belongs to an
        /// M-prefixed group.
        /// </summary>
        public int HighScoreMCF
        {
            get { return SaveScoreMCF; }
        }
        public int ScoreNiveauMCF
        {
            get { return SaveNiveauMCF; }
        }
        public int ScoreTouchMCF
        {
            get { return SaveTouchMCF; }
        }
        public int ScoreMissMCF
        {
            get { return SaveMissMCF; }
        }
        /// <summary>
        /// As in every group, the stored percentage is returned as is. It is not recomputed from
        /// ScoreTouchMCF and ScoreMissMCF, and it is separate from ScorePercentTouchCF.
        /// </summary>
        public int ScorePercentTouchMCF
        {
            get { return SavePercentTouchMCF; }
        }
        public int ScoreValideMCF
        {
            get { return SaveValideMCF; }
        }
        public int ScoreErreurMCF
        {
            get { return SaveErreurMCF; }
        }
        public int ScorePercentValideMCF
        {
            get { return SavePercentValideMCF; }
        }
        public int ScoreSuiteMCF
        {
            get { return SaveSuiteMCF; }
        }
        public int ScoreMultMCF
        {
            get { return SaveMultMCF; }
        }
        /// <summary>
        /// MCN group, the twin of CN. It has its own fields, so a value stored under CN is never
        /// visible through these getters.
        /// </summary>
        public int HighScoreMCN
        {
            get { return SaveScoreMCN; }
        }
        public int ScoreNiveauMCN
        {
            get { return SaveNiveauMCN; }
        }
        public int ScoreTouchMCN
        {
            get { return SaveTouchMCN; }
        }
        public int ScoreMissMCN
        {
            get { return SaveMissMCN; }
        }
        public int ScorePercentTouchMCN
        {
            get { return SavePercentTouchMCN; }
        }
        public int ScoreValideMCN
        {
            get { return SaveValideMCN; }
        }
        public int ScoreErreurMCN
        {
            get { return SaveErreurMCN; }
        }
        public int ScorePercentValideMCN
        {
            get { return SavePercentValideMCN; }
        }
        public int ScoreSuiteMCN
        {
            get { return SaveSuiteMCN; }
        }
        public int ScoreMultMCN
        {
            get { return SaveMultMCN; }
        }
        /// <summary>
        /// MCE group, twin of CE.
        /// </summary>
        public int HighScoreMCE
        {
            get { return SaveScoreMCE; }
        }
        public int ScoreNiveauMCE
        {
            get { return SaveNiveauMCE; }
        }
        public int ScoreTouchMCE
        {
            get { return SaveTouchMCE; }
        }
        public int ScoreMissMCE
        {
            get { return SaveMissMCE; }
        }
        public int ScorePercentTouchMCE
        {
            get { return SavePercentTouchMCE; }
        }
        public int ScoreValideMCE
        {
            get { return SaveValideMCE; }
        }
        public int ScoreErreurMCE
        {
            get { return SaveErreurMCE; }
        }
        public int ScorePercentValideMCE
        {
            get { return SavePercentValideMCE; }
        }
        public int ScoreSuiteMCE
        {
            get { return SaveSuiteMCE; }
        }
        public int ScoreMultMCE
        {
            get { return SaveMultMCE; }
        }
        /// <summary>
        /// MCL group, twin of CL.
        /// </summary>
        public int HighScoreMCL
        {
            get { return SaveScoreMCL; }
        }
        public int ScoreNiveauMCL
        {
            get { return SaveNiveauMCL; }
        }
        public int ScoreTouchMCL
        {
            get { return SaveTouchMCL; }
        }
        public int ScoreMissMCL
        {
            get { return SaveMissMCL; }
        }
        public int ScorePercentTouchMCL
        {
            get { return SavePercentTouchMCL; }
        }
        public int ScoreValideMCL
        {
            get { return SaveValideMCL; }
        }
        public int ScoreErreurMCL
        {
            get { return SaveErreurMCL; }
        }
        public int ScorePercentValideMCL
        {
            get { return SavePercentValideMCL; }
        }
        public int ScoreSuiteMCL
        {
            get { return SaveSuiteMCL; }
        }
        public int ScoreMultMCL
        {
            get { return SaveMultMCL; }
        }


        /// <summary>
        /// MCaF starts the M-prefixed Ca groups, twins of CaF, CaN, CaE and CaL.
        /// </summary>
        public int HighScoreMCaF
        {
            get { return SaveScoreMCaF; }
        }
        public int ScoreNiveauMCaF
        {
            get { return SaveNiveauMCaF; }
        }
        public int ScoreTouchMCaF
        {
            get { return SaveTouchMCaF; }
        }
        public int ScoreMissMCaF
        {
            get { return SaveMissMCaF; }
        }
        public int ScorePercentTouchMCaF
        {
            get { return SavePercentTouchMCaF; }
        }
        public int ScoreValideMCaF
        {
            get { return SaveValideMCaF; }
        }
        public int ScoreErreurMCaF
        {
            get { return SaveErreurMCaF; }
        }
        public int ScorePercentValideMCaF
        {
            get { return SavePercentValideMCaF; }
        }
        public int ScoreSuiteMCaF
        {
            get { return SaveSuiteMCaF; }
        }
        public int ScoreMultMCaF
        {
            get { return SaveMultMCaF; }
        }
        /// <summary>
        /// MCaN group, twin of CaN.
        /// </summary>
        public int HighScoreMCaN
        {
            get { return SaveScoreMCaN; }
        }
        public int ScoreNiveauMCaN
        {
            get { return SaveNiveauMCaN; }
        }
        public int ScoreTouchMCaN
        {
            get { return SaveTouchMCaN; }
        }
        public int ScoreMissMCaN
        {
            get { return SaveMissMCaN; }
        }
        public int ScorePercentTouchMCaN
        {
            get { return SavePercentTouchMCaN; }
        }
        public int ScoreValideMCaN
        {
            get { return SaveValideMCaN; }
        }
        public int ScoreErreurMCaN
        {
            get { return SaveErreurMCaN; }
        }
        public int ScorePercentValideMCaN
        {
            get { return SavePercentValideMCaN; }
        }
        public int ScoreSuiteMCaN
        {
            get { return SaveSuiteMCaN; }
        }
        public int ScoreMultMCaN
        {
            get { return SaveMultMCaN; }
        }
        /// <summary>
        /// MCaE group, twin of CaE.
        /// </summary>
        public int HighScoreMCaE
        {
            get { return SaveScoreMCaE; }
        }
        public int ScoreNiveauMCaE
        {
            get { return SaveNiveauMCaE; }
        }
        public int ScoreTouchMCaE
        {
            get { return SaveTouchMCaE; }
        }
        public int ScoreMissMCaE
        {
            get { return SaveMissMCaE; }
        }
        public int ScorePercentTouchMCaE
        {
            get { return SavePercentTouchMCaE; }
        }
        public int ScoreValideMCaE
        {
            get { return SaveValideMCaE; }
        }
        public int ScoreErreurMCaE
        {
            get { return SaveErreurMCaE; }
        }
        public int ScorePercentValideMCaE
        {
            get { return SavePercentValideMCaE; }
        }
        public int ScoreSuiteMCaE
        {
            get { return SaveSuiteMCaE; }
        }
        public int ScoreMultMCaE
        {
            get { return SaveMultMCaE; }
        }
        /// <summary>
        /// MCaL group, twin of CaL.
        /// </summary>
        public int HighScoreMCaL
        {
            get { return SaveScoreMCaL; }
        }
        public int ScoreNiveauMCaL
        {
            get { return SaveNiveauMCaL; }
        }
        public int ScoreTouchMCaL
        {
            get { return SaveTouchMCaL; }
        }
        public int ScoreMissMCaL
        {
            get { return SaveMissMCaL; }
        }
        public int ScorePercentTouchMCaL
        {
            get { return SavePercentTouchMCaL; }
        }
        public int ScoreValideMCaL
        {
            get { return SaveValideMCaL; }
        }
        public int ScoreErreurMCaL
        {
            get { return SaveErreurMCaL; }
        }
        public int ScorePercentValideMCaL
        {
            get { return SavePercentValideMCaL; }
        }
        public int ScoreSuiteMCaL
        {
            get { return SaveSuiteMCaL; }
        }
        public int ScoreMultMCaL
        {
            get { return SaveMultMCaL; }
        }



        /// <summary>
        /// MMF starts the twins of the MF, MN, ME and ML groups. The doubled M comes from prefixing
        /// M to a suffix that already begins with M.
        /// </summary>
        public int HighScoreMMF
        {
            get { return SaveScoreMMF; }
        }
        public int ScoreNiveauMMF
        {
            get { return SaveNiveauMMF; }
        }
        public int ScoreTouchMMF
        {
            get { return SaveTouchMMF; }
        }
        public int ScoreMissMMF
        {
            get { return SaveMissMMF; }
        }
        public int ScorePercentTouchMMF
        {
            get { return SavePercentTouchMMF; }
        }
        public int ScoreValideMMF
        {
            get { return SaveValideMMF; }
        }
        public int ScoreErreurMMF
        {
            get { return SaveErreurMMF; }
        }
        public int ScorePercentValideMMF
        {
            get { return SavePercentValideMMF; }
        }
        public int ScoreSuiteMMF
        {
            get { return SaveSuiteMMF; }
        }
        /// <summary>
        /// Returns SaveMultMMF unchanged. As with every mult value here, it is an int, and no
        /// minimum of one or any other floor is applied.
        /// </summary>
        public int ScoreMultMMF
        {
            get { return SaveMultMMF; }
        }
        /// <summary>
        /// MMN group, twin of MN.
        /// </summary>
        public int HighScoreMMN
        {
            get { return SaveScoreMMN; }
        }
        public int ScoreNiveauMMN
        {
            get { return SaveNiveauMMN; }
        }
        public int ScoreTouchMMN
        {
            get { return SaveTouchMMN; }
        }
        public int ScoreMissMMN
        {
            get { return SaveMissMMN; }
        }
        public int ScorePercentTouchMMN
        {
            get { return SavePercentTouchMMN; }
        }
        public int ScoreValideMMN
        {
            get { return SaveValideMMN; }
        }
        public int ScoreErreurMMN
        {
            get { return SaveErreurMMN; }
        }
        public int ScorePercentValideMMN
        {
            get { return SavePercentValideMMN; }
        }
        public int ScoreSuiteMMN
        {
            get { return SaveSuiteMMN; }
        }
        public int ScoreMultMMN
        {
            get { return SaveMultMMN; }
        }
        /// <summary>
        /// MME group, twin of ME.
        /// </summary>
        public int HighScoreMME
        {
            get { return SaveScoreMME; }
        }
        public int ScoreNiveauMME
        {
            get { return SaveNiveauMME; }
        }
        public int ScoreTouchMME
        {
            get { return SaveTouchMME; }
        }
        public int ScoreMissMME
        {
            get { return SaveMissMME; }
        }
        public int ScorePercentTouchMME
        {
            get { return SavePercentTouchMME; }
        }
        public int ScoreValideMME
        {
            get { return SaveValideMME; }
        }
        public int ScoreErreurMME
        {
            get { return SaveErreurMME; }
        }
        public int ScorePercentValideMME
        {
            get { return SavePercentValideMME; }
        }
        public int ScoreSuiteMME
        {
            get { return SaveSuiteMME; }
        }
        public int ScoreMultMME
        {
            get { return SaveMultMME; }
        }
        /// <summary>
        /// MML group, twin of ML.
        /// </summary>
        public int HighScoreMML
        {
            get { return SaveScoreMML; }
        }
        public int ScoreNiveauMML
        {
            get { return SaveNiveauMML; }
        }
        public int ScoreTouchMML
        {
            get { return SaveTouchMML; }
        }
        public int ScoreMissMML
        {
            get { return SaveMissMML; }
        }
        public int ScorePercentTouchMML
        {
            get { return SavePercentTouchMML; }
        }
        public int ScoreValideMML
        {
            get { return SaveValideMML; }
        }
        public int ScoreErreurMML
        {
            get { return SaveErreurMML; }
        }
        public int ScorePercentValideMML
        {
            get { return SavePercentValideMML; }
        }
        public int ScoreSuiteMML
        {
            get { return SaveSuiteMML; }
        }
        public int ScoreMultMML
        {
            get { return SaveMultMML; }
        }



        /// <summary>
        /// MSC group, twin of SC. It is the first of the last three groups.
        /// </summary>
        public int HighScoreMSC
        {
            get { return SaveScoreMSC; }
        }
        public int ScoreNiveauMSC
        {
            get { return SaveNiveauMSC; }
        }
        public int ScoreTouchMSC
        {
            get { return SaveTouchMSC; }
        }
        public int ScoreMissMSC
        {
            get { return SaveMissMSC; }
        }
        public int ScorePercentTouchMSC
        {
            get { return SavePercentTouchMSC; }
        }
        public int ScoreValideMSC
        {
            get { return SaveValideMSC; }
        }
        public int ScoreErreurMSC
        {
            get { return SaveErreurMSC; }
        }
        public int ScorePercentValideMSC
        {
            get { return SavePercentValideMSC; }
        }
        public int ScoreSuiteMSC
        {
            get { return SaveSuiteMSC; }
        }
        public int ScoreMultMSC
        {
            get { return SaveMultMSC; }
        }


        /// <summary>
        /// MSCa group, twin of SCa.
        /// </summary>
        public int HighScoreMSCa
        {
            get { return SaveScoreMSCa; }
        }
        public int ScoreNiveauMSCa
        {
            get { return SaveNiveauMSCa; }
        }
        public int ScoreTouchMSCa
        {
            get { return SaveTouchMSCa; }
        }
        public int ScoreMissMSCa
        {
            get { return SaveMissMSCa; }
        }
        public int ScorePercentTouchMSCa
        {
            get { return SavePercentTouchMSCa; }
        }
        public int ScoreValideMSCa
        {
            get { return SaveValideMSCa; }
        }
        public int ScoreErreurMSCa
        {
            get { return SaveErreurMSCa; }
        }
        public int ScorePercentValideMSCa
        {
            get { return SavePercentValideMSCa; }
        }
        public int ScoreSuiteMSCa
        {
            get { return SaveSuiteMSCa; }
        }
        public int ScoreMultMSCa
        {
            get { return SaveMultMSCa; }
        }


        /// <summary>
        /// MSM group, twin of SM and the last of the 30 groups. After it come the overall totals,
        /// which follow a different layout.
        /// </summary>
        public int HighScoreMSM
        {
            get { return SaveScoreMSM; }
        }
        public int ScoreNiveauMSM
        {
            get { return SaveNiveauMSM; }
        }
        public int ScoreTouchMSM
        {
            get { return SaveTouchMSM; }
        }
        public int ScoreMissMSM
        {
            get { return SaveMissMSM; }
        }
        public int ScorePercentTouchMSM
        {
            get { return SavePercentTouchMSM; }
        }
        public int ScoreValideMSM
        {
            get { return SaveValideMSM; }
        }
        public int ScoreErreurMSM
        {
            get { return SaveErreurMSM; }
        }
        public int ScorePercentValideMSM
        {
            get { return SavePercentValideMSM; }
        }
        public int ScoreSuiteMSM
        {
            get { return SaveSuiteMSM; }
        }
        public int ScoreMultMSM
        {
            get { return SaveMultMSM; }
        }





        /// <summary>
        /// Ten overall figures with their own layout. ScoreTotalPlay and ScoreTotalTemps have no
        /// per-group counterpart, while Good and Bad sit where the groups have Valide and Erreur.
        /// These getters do not add up the 30 groups; each returns its own stored field. A total
        /// matches the sum of the groups only if the code writing the fields keeps it so.
        /// </summary>
        public int ScoreTotalPlay
        {
            get { return SaveTotalPlay; }
        }
        public int ScoreTotalTouch
        {
            get { return SaveTotalTouch; }
        }
        public int ScoreTotalMiss
        {
            get { return SaveTotalMiss; }
        }
        /// <summary>
        /// Stored rather than computed from ScoreTotalTouch and ScoreTotalMiss here. It also is not
        /// an average of the 30 per-group touch percentages.
        /// </summary>
        public int ScoreTotalPercentTouch
        {
            get { return SaveTotalPercentTouch; }
        }
        public int ScoreTotalGood
        {
            get { return SaveTotalGood; }
        }
        public int ScoreTotalBad
        {
            get { return SaveTotalBad; }
        }
        /// <summary>
        /// Reads SaveTotalPercentGood. The word Good replaces the Valide used in the group names,
        /// so a search for a PercentValide total finds nothing.
        /// </summary>
        public int ScoreTotalPercentGood
        {
            get { return SaveTotalPercentGood; }
        }
        public int ScoreTotalSuite
        {
            get { return SaveTotalSuite; }
        }
        /// <summary>
        /// There is no total high score or total niveau, only this and the other nine totals.
        /// </summary>
        public int ScoreTotalMult
        {
            get { return SaveTotalMult; }
        }
        /// <summary>
        /// Returned as a plain int. Whatever unit the field is written in, the getter applies no
        /// conversion.
        /// </summary>
        public int ScoreTotalTemps
        {
            get { return SaveTotalTemps; }
        }






        /// <summary>
        /// Medal values exist for 12 of the 30 groups: CN, CE, CL, CaN, CaE, CaL, MN, ME, ML, SC,
        /// SCa and SM. No F-ending group and no M-prefixed group has one. Unlike every other
        /// property in the class, these names start in lower case, and each reads a SaveMedal
        /// field. The returned int is not checked against any fixed set of medal levels.
        /// </summary>
        public int medalCN
        {
            get { return SaveMedalCN; }
        }
        public int medalCE
        {
            get { return SaveMedalCE; }
        }
        public int medalCL
        {
            get { return SaveMedalCL; }
        }

        /// <summary>
        /// Medals for the three non-F Ca groups, in the same N, E, L order as the C medals above.
        /// </summary>
        public int medalCaN
        {
            get { return SaveMedalCaN; }
        }
        public int medalCaE
        {
            get { return SaveMedalCaE; }
        }
        public int medalCaL
        {
            get { return SaveMedalCaL; }
        }

        /// <summary>
        /// Medals for the MN, ME and ML groups. MF has none, and neither does its twin MMF.
        /// </summary>
        public int medalMN
        {
            get { return SaveMedalMN; }
        }
        public int medalME
        {
            get { return SaveMedalME; }
        }
        public int medalML
        {
            get { return SaveMedalML; }
        }

        /// <summary>
        /// Medals for the three groups without an F, N, E or L ending, closing the 12 medal
        /// properties.
        /// </summary>
        public int medalSC
        {
            get { return SaveMedalSC; }
        }
        public int medalSCa
        {
            get { return SaveMedalSCa; }
        }
        public int medalSM
        {
            get { return SaveMedalSM; }
        }


        /// <summary>
        /// The three colour channels are kept as separate ints rather than one XNA Color value. A
        /// caller building a colour reads three independent fields, and no channel range is
        /// enforced here.
        /// </summary>
        public int CouleurRed
        {
            get { return SaveRed; }
        }
        public int CouleurGreen
        {
            get { return SaveGreen; }
        }
        public int CouleurBlue
        {
            get { return SaveBlue; }
        }
        /// <summary>
        /// Each option is exposed as an int rather than a bool. Any value, not only zero or one,
        /// passes through the getter unchanged.
        /// </summary>
        public int OptionEffect
        {
            get { return SaveEffect; }
        }
        public int OptionMusic
        {
            get { return SaveMusic; }
        }
        /// <summary>
        /// Reads SaveType. The field name carries no Enemi part, so the backing field must be found
        /// by that name.
        /// </summary>
        public int EnemiType
        {
            get { return SaveType; }
        }
        /// <summary>
        /// Property and field names do not correspond: EtoileType returns SaveFond, not a field
        /// with Etoile or Type in its name. Renaming or repurposing either side means updating both
        /// together.
        /// </summary>
        public int EtoileType
        {
            get { return SaveFond; }
        }

        /// <summary>
        /// Returns SaveVit unchanged as an int. The getter applies no scaling, limit or default, so
        /// any conversion is left to the code that reads it.
        /// </summary>
        public int JoueurVit
        {
            get { return SaveVit; }
        }
    }
}

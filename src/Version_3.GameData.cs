/*
 * Loads saved game statistics and settings from a binary file in a storage container. When that
 * file is absent, it instead resets every value to a default and writes those defaults out, so
 * later calls can read them back. All state lives in fields of the partial Version_3 class: ten
 * thirty-field families (Score, Niveau, Touch, Miss, PercentTouch, Valide, Erreur, PercentValide,
 * Suite, Mult), ten totals, twelve medal values and eight settings. The stored data is a flat run
 * of 330 values with no header or count, so the write sequence and the read sequence must list the
 * same fields in the same order. After either branch, each of the four players whose PlayerN
 * equals 2 gets its goLoadPN flag raised.
 */
using System.IO;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Storage;

namespace Color_I
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        // Load Game Data //
        void GetGameData()
        {
            // Opens the container named "Color save" on the storage device held in the device
            // field, and both branches below work on a path inside it. The using block disposes
            // the container however the method leaves, including when a read or write throws, so a
            // failure part way through still releases it. Everything loaded or reset is stored in
            // class fields rather than locals, which is how callers see the results once this
            // method returns.
            using (StorageContainer container = device.OpenContainer("Color save"))
            {
                // The save lives at one fixed name under the container's directory, with
                // Path.Combine adding the separator between container.Path and the name. Because
                // the name never varies, each call reads or rewrites the same single file, and
                // there is exactly one save per container.
                string filename = Path.Combine(container.Path, "GameData.sav");

                // The branch depends only on whether the file exists, not on its length or
                // content. A missing file is treated as a first run: defaults are assigned and
                // written at once, so the next call finds the file and reads back the same values.
                // An existing file that is empty or too short still takes the reading branch.
                if (File.Exists(filename) == false)
                {
                    // Defaults start with the Score family. Every one of the ten families shares
                    // the same thirty-field sub-order: the four-field groups C, Ca and M (suffixes
                    // F, N, E, L), the three-field group SC, SCa, SM, then the same fifteen again
                    // with an M prefix (MC, MCa, MM, MSC, MSCa, MSM). Zero is the reset value for
                    // every family field.
                    SaveScoreCF = 0;
                    SaveScoreCN = 0;
                    SaveScoreCE = 0;
                    SaveScoreCL = 0;

                    SaveScoreCaF = 0;
                    SaveScoreCaN = 0;
                    SaveScoreCaE = 0;
                    SaveScoreCaL = 0;

                    SaveScoreMF = 0;
                    SaveScoreMN = 0;
                    SaveScoreME = 0;
                    SaveScoreML = 0;

                    // SC, SCa and SM break the F, N, E, L pattern of the neighbouring groups and
                    // hold only three fields. Any new field must copy this exact shape in the
                    // reset, the writer and the reader alike, or every value after it lands at a
                    // different offset.
                    SaveScoreSC = 0;
                    SaveScoreSCa = 0;
                    SaveScoreSM = 0;

                    // The M-prefixed half of the family begins here and mirrors the first fifteen
                    // fields one for one. That 15 plus 15 split is what gives each family thirty
                    // fields.
                    SaveScoreMCF = 0;
                    SaveScoreMCN = 0;
                    SaveScoreMCE = 0;
                    SaveScoreMCL = 0;

                    SaveScoreMCaF = 0;
                    SaveScoreMCaN = 0;
                    SaveScoreMCaE = 0;
                    SaveScoreMCaL = 0;

                    SaveScoreMMF = 0;
                    SaveScoreMMN = 0;
                    SaveScoreMME = 0;
                    SaveScoreMML = 0;

                    SaveScoreMSC = 0;
                    SaveScoreMSCa = 0;
                    SaveScoreMSM = 0;




                    // Niveau gets the same thirty-field reset as Score. The order of assignments
                    // in this reset section has no effect on the saved layout; only the order of
                    // the Write calls below decides where each value sits.
                    SaveNiveauCF = 0;
                    SaveNiveauCN = 0;
                    SaveNiveauCE = 0;
                    SaveNiveauCL = 0;

                    SaveNiveauCaF = 0;
                    SaveNiveauCaN = 0;
                    SaveNiveauCaE = 0;
                    SaveNiveauCaL = 0;

                    SaveNiveauMF = 0;
                    SaveNiveauMN = 0;
                    SaveNiveauME = 0;
                    SaveNiveauML = 0;

                    SaveNiveauSC = 0;
                    SaveNiveauSCa = 0;
                    SaveNiveauSM = 0;

                    SaveNiveauMCF = 0;
                    SaveNiveauMCN = 0;
                    SaveNiveauMCE = 0;
                    SaveNiveauMCL = 0;

                    SaveNiveauMCaF = 0;
                    SaveNiveauMCaN = 0;
                    SaveNiveauMCaE = 0;
                    SaveNiveauMCaL = 0;

                    SaveNiveauMMF = 0;
                    SaveNiveauMMN = 0;
                    SaveNiveauMME = 0;
                    SaveNiveauMML = 0;

                    SaveNiveauMSC = 0;
                    SaveNiveauMSCa = 0;
                    SaveNiveauMSM = 0;




                    // Touch is reset next. These zeros are exactly what the writer stores a few
                    // statements later, since nothing runs between the reset and the write, so a
                    // fresh save never holds a mix of old and default values.
                    SaveTouchCF = 0;
                    SaveTouchCN = 0;
                    SaveTouchCE = 0;
                    SaveTouchCL = 0;

                    SaveTouchCaF = 0;
                    SaveTouchCaN = 0;
                    SaveTouchCaE = 0;
                    SaveTouchCaL = 0;

                    SaveTouchMF = 0;
                    SaveTouchMN = 0;
                    SaveTouchME = 0;
                    SaveTouchML = 0;

                    SaveTouchSC = 0;
                    SaveTouchSCa = 0;
                    SaveTouchSM = 0;

                    SaveTouchMCF = 0;
                    SaveTouchMCN = 0;
                    SaveTouchMCE = 0;
                    SaveTouchMCL = 0;

                    SaveTouchMCaF = 0;
                    SaveTouchMCaN = 0;
                    SaveTouchMCaE = 0;
                    SaveTouchMCaL = 0;

                    SaveTouchMMF = 0;
                    SaveTouchMMN = 0;
                    SaveTouchMME = 0;
                    SaveTouchMML = 0;

                    SaveTouchMSC = 0;
                    SaveTouchMSCa = 0;
                    SaveTouchMSM = 0;




                    // Miss follows Touch. Adding a field to any family means adding it in three
                    // places at matching positions: here, in the writer and in the reader. Leaving
                    // out either of the last two shifts every later value by four bytes on the
                    // next load.
                    SaveMissCF = 0;
                    SaveMissCN = 0;
                    SaveMissCE = 0;
                    SaveMissCL = 0;

                    SaveMissCaF = 0;
                    SaveMissCaN = 0;
                    SaveMissCaE = 0;
                    SaveMissCaL = 0;

                    SaveMissMF = 0;
                    SaveMissMN = 0;
                    SaveMissME = 0;
                    SaveMissML = 0;

                    SaveMissSC = 0;
                    SaveMissSCa = 0;
                    SaveMissSM = 0;

                    SaveMissMCF = 0;
                    SaveMissMCN = 0;
                    SaveMissMCE = 0;
                    SaveMissMCL = 0;

                    SaveMissMCaF = 0;
                    SaveMissMCaN = 0;
                    SaveMissMCaE = 0;
                    SaveMissMCaL = 0;

                    SaveMissMMF = 0;
                    SaveMissMMN = 0;
                    SaveMissMME = 0;
                    SaveMissMML = 0;

                    SaveMissMSC = 0;
                    SaveMissMSCa = 0;
                    SaveMissMSM = 0;




                    // PercentTouch is reset to zero like the counts around it. It is not derived
                    // from Touch and Miss in this method, so its stored value is whatever was last
                    // assigned to the fields, not a fresh calculation.
                    SavePercentTouchCF = 0;
                    SavePercentTouchCN = 0;
                    SavePercentTouchCE = 0;
                    SavePercentTouchCL = 0;

                    SavePercentTouchCaF = 0;
                    SavePercentTouchCaN = 0;
                    SavePercentTouchCaE = 0;
                    SavePercentTouchCaL = 0;

                    SavePercentTouchMF = 0;
                    SavePercentTouchMN = 0;
                    SavePercentTouchME = 0;
                    SavePercentTouchML = 0;

                    SavePercentTouchSC = 0;
                    SavePercentTouchSCa = 0;
                    SavePercentTouchSM = 0;

                    SavePercentTouchMCF = 0;
                    SavePercentTouchMCN = 0;
                    SavePercentTouchMCE = 0;
                    SavePercentTouchMCL = 0;

                    SavePercentTouchMCaF = 0;
                    SavePercentTouchMCaN = 0;
                    SavePercentTouchMCaE = 0;
                    SavePercentTouchMCaL = 0;

                    SavePercentTouchMMF = 0;
                    SavePercentTouchMMN = 0;
                    SavePercentTouchMME = 0;
                    SavePercentTouchMML = 0;

                    SavePercentTouchMSC = 0;
                    SavePercentTouchMSCa = 0;
                    SavePercentTouchMSM = 0;




                    // Valide, Erreur and PercentValide follow, each a full thirty-field family. No
                    // family can be skipped on a fresh start, because the reader later expects all
                    // ten in sequence.
                    SaveValideCF = 0;
                    SaveValideCN = 0;
                    SaveValideCE = 0;
                    SaveValideCL = 0;

                    SaveValideCaF = 0;
                    SaveValideCaN = 0;
                    SaveValideCaE = 0;
                    SaveValideCaL = 0;

                    SaveValideMF = 0;
                    SaveValideMN = 0;
                    SaveValideME = 0;
                    SaveValideML = 0;

                    SaveValideSC = 0;
                    SaveValideSCa = 0;
                    SaveValideSM = 0;

                    SaveValideMCF = 0;
                    SaveValideMCN = 0;
                    SaveValideMCE = 0;
                    SaveValideMCL = 0;

                    SaveValideMCaF = 0;
                    SaveValideMCaN = 0;
                    SaveValideMCaE = 0;
                    SaveValideMCaL = 0;

                    SaveValideMMF = 0;
                    SaveValideMMN = 0;
                    SaveValideMME = 0;
                    SaveValideMML = 0;

                    SaveValideMSC = 0;
                    SaveValideMSCa = 0;
                    SaveValideMSM = 0;




                    // Erreur resets in the same thirty-field sub-order. The order of assignments
                    // here mirrors the write sequence, which makes the three blocks easy to
                    // compare line by line.
                    SaveErreurCF = 0;
                    SaveErreurCN = 0;
                    SaveErreurCE = 0;
                    SaveErreurCL = 0;

                    SaveErreurCaF = 0;
                    SaveErreurCaN = 0;
                    SaveErreurCaE = 0;
                    SaveErreurCaL = 0;

                    SaveErreurMF = 0;
                    SaveErreurMN = 0;
                    SaveErreurME = 0;
                    SaveErreurML = 0;

                    SaveErreurSC = 0;
                    SaveErreurSCa = 0;
                    SaveErreurSM = 0;

                    SaveErreurMCF = 0;
                    SaveErreurMCN = 0;
                    SaveErreurMCE = 0;
                    SaveErreurMCL = 0;

                    SaveErreurMCaF = 0;
                    SaveErreurMCaN = 0;
                    SaveErreurMCaE = 0;
                    SaveErreurMCaL = 0;

                    SaveErreurMMF = 0;
                    SaveErreurMMN = 0;
                    SaveErreurMME = 0;
                    SaveErreurMML = 0;

                    SaveErreurMSC = 0;
                    SaveErreurMSCa = 0;
                    SaveErreurMSM = 0;




                    // PercentValide, like PercentTouch, is reset to zero rather than computed from
                    // Valide and Erreur.
                    SavePercentValideCF = 0;
                    SavePercentValideCN = 0;
                    SavePercentValideCE = 0;
                    SavePercentValideCL = 0;

                    SavePercentValideCaF = 0;
                    SavePercentValideCaN = 0;
                    SavePercentValideCaE = 0;
                    SavePercentValideCaL = 0;

                    SavePercentValideMF = 0;
                    SavePercentValideMN = 0;
                    SavePercentValideME = 0;
                    SavePercentValideML = 0;

                    SavePercentValideSC = 0;
                    SavePercentValideSCa = 0;
                    SavePercentValideSM = 0;

                    SavePercentValideMCF = 0;
                    SavePercentValideMCN = 0;
                    SavePercentValideMCE = 0;
                    SavePercentValideMCL = 0;

                    SavePercentValideMCaF = 0;
                    SavePercentValideMCaN = 0;
                    SavePercentValideMCaE = 0;
                    SavePercentValideMCaL = 0;

                    SavePercentValideMMF = 0;
                    SavePercentValideMMN = 0;
                    SavePercentValideMME = 0;
                    SavePercentValideMML = 0;

                    SavePercentValideMSC = 0;
                    SavePercentValideMSCa = 0;
                    SavePercentValideMSM = 0;




                    // Suite and Mult close the ten families. With them reset, 300 of the 330
                    // stored values are zero on a fresh save.
                    SaveSuiteCF = 0;
                    SaveSuiteCN = 0;
                    SaveSuiteCE = 0;
                    SaveSuiteCL = 0;

                    SaveSuiteCaF = 0;
                    SaveSuiteCaN = 0;
                    SaveSuiteCaE = 0;
                    SaveSuiteCaL = 0;

                    SaveSuiteMF = 0;
                    SaveSuiteMN = 0;
                    SaveSuiteME = 0;
                    SaveSuiteML = 0;

                    SaveSuiteSC = 0;
                    SaveSuiteSCa = 0;
                    SaveSuiteSM = 0;

                    SaveSuiteMCF = 0;
                    SaveSuiteMCN = 0;
                    SaveSuiteMCE = 0;
                    SaveSuiteMCL = 0;

                    SaveSuiteMCaF = 0;
                    SaveSuiteMCaN = 0;
                    SaveSuiteMCaE = 0;
                    SaveSuiteMCaL = 0;

                    SaveSuiteMMF = 0;
                    SaveSuiteMMN = 0;
                    SaveSuiteMME = 0;
                    SaveSuiteMML = 0;

                    SaveSuiteMSC = 0;
                    SaveSuiteMSCa = 0;
                    SaveSuiteMSM = 0;




                    // Mult is the last thirty-field family. Its final field, SaveMultMSM, is the
                    // three-hundredth value in the stored sequence.
                    SaveMultCF = 0;
                    SaveMultCN = 0;
                    SaveMultCE = 0;
                    SaveMultCL = 0;

                    SaveMultCaF = 0;
                    SaveMultCaN = 0;
                    SaveMultCaE = 0;
                    SaveMultCaL = 0;

                    SaveMultMF = 0;
                    SaveMultMN = 0;
                    SaveMultME = 0;
                    SaveMultML = 0;

                    SaveMultSC = 0;
                    SaveMultSCa = 0;
                    SaveMultSM = 0;

                    SaveMultMCF = 0;
                    SaveMultMCN = 0;
                    SaveMultMCE = 0;
                    SaveMultMCL = 0;

                    SaveMultMCaF = 0;
                    SaveMultMCaN = 0;
                    SaveMultMCaE = 0;
                    SaveMultMCaL = 0;

                    SaveMultMMF = 0;
                    SaveMultMMN = 0;
                    SaveMultMME = 0;
                    SaveMultMML = 0;

                    SaveMultMSC = 0;
                    SaveMultMSCa = 0;
                    SaveMultMSM = 0;




                    // Ten totals are reset here. In this block SaveTotalTemps is assigned before
                    // SaveTotalSuite and SaveTotalMult, but the writer and reader both place Temps
                    // last of the ten, after Mult. The difference is harmless because assignments
                    // never touch the stream.
                    SaveTotalPlay = 0;
                    SaveTotalTouch = 0;
                    SaveTotalMiss = 0;

                    SaveTotalPercentTouch = 0;
                    SaveTotalGood = 0;
                    SaveTotalBad = 0;
                    SaveTotalPercentGood = 0;
                    SaveTotalTemps = 0;
                    SaveTotalSuite = 0;
                    SaveTotalMult = 0;




                    // Twelve medal fields are reset here: N, E and L for each of the C, Ca and M
                    // groups, plus SC, SCa and SM. Unlike the families above, medals have no F
                    // member and no M-prefixed second half, so they cannot be generated from the
                    // thirty-field pattern.
                    SaveMedalCN = 0;
                    SaveMedalCE = 0;
                    SaveMedalCL = 0;

                    SaveMedalCaN = 0;
                    SaveMedalCaE = 0;
                    SaveMedalCaL = 0;

                    SaveMedalMN = 0;
                    SaveMedalME = 0;
                    SaveMedalML = 0;

                    SaveMedalSC = 0;
                    SaveMedalSCa = 0;
                    SaveMedalSM = 0;



                    // Settings are the only fields reset to nonzero values: SaveRed 255, SaveBlue
                    // 240, SaveEffect 10, SaveMusic 10 and SaveVit 16. SaveGreen, SaveType and
                    // SaveFond stay at zero. These are both the in-memory values on a first run
                    // and the last eight entries written, so every freshly created save holds the
                    // same bytes.
                    SaveRed = 255;
                    SaveGreen = 0;
                    SaveBlue = 240;
                    SaveEffect = 10;
                    SaveMusic = 10;
                    SaveType = 0;
                    SaveFond = 0;
                    SaveVit = 16;


                    // FileMode.Create makes a new file, or truncates one that appeared since the
                    // existence check, so writing starts from an empty stream. The writer is
                    // declared inside the stream's using, so it is disposed first and its buffered
                    // bytes reach the stream before the stream closes. If any Write throws, the
                    // partly written file stays behind and the player flags below are not raised.
                    using (FileStream stream = new FileStream(filename, FileMode.Create))
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {
                        // The write order is the file format. BinaryWriter picks its overload from
                        // each field's declared type, while the reader consumes every value with
                        // ReadInt32. Each field written here must therefore serialise to exactly
                        // four bytes, or every later value is read from the wrong place. Score
                        // occupies positions 0 to 29 of the 330.
                        writer.Write(SaveScoreCF);
                        writer.Write(SaveScoreCN);
                        writer.Write(SaveScoreCE);
                        writer.Write(SaveScoreCL);

                        writer.Write(SaveScoreCaF);
                        writer.Write(SaveScoreCaN);
                        writer.Write(SaveScoreCaE);
                        writer.Write(SaveScoreCaL);

                        writer.Write(SaveScoreMF);
                        writer.Write(SaveScoreMN);
                        writer.Write(SaveScoreME);
                        writer.Write(SaveScoreML);

                        // SC, SCa and SM take positions 12 to 14 of the family, between ML and
                        // MCF.
                        writer.Write(SaveScoreSC);
                        writer.Write(SaveScoreSCa);
                        writer.Write(SaveScoreSM);

                        // The M-prefixed half starts at position 15 of each family: MC at 15 to
                        // 18, MCa at 19 to 22, MM at 23 to 26.
                        writer.Write(SaveScoreMCF);
                        writer.Write(SaveScoreMCN);
                        writer.Write(SaveScoreMCE);
                        writer.Write(SaveScoreMCL);

                        writer.Write(SaveScoreMCaF);
                        writer.Write(SaveScoreMCaN);
                        writer.Write(SaveScoreMCaE);
                        writer.Write(SaveScoreMCaL);

                        writer.Write(SaveScoreMMF);
                        writer.Write(SaveScoreMMN);
                        writer.Write(SaveScoreMME);
                        writer.Write(SaveScoreMML);

                        // MSC, MSCa and MSM end the family at positions 27 to 29, so the next
                        // family begins at a multiple of thirty.
                        writer.Write(SaveScoreMSC);
                        writer.Write(SaveScoreMSCa);
                        writer.Write(SaveScoreMSM);



                        // Niveau fills positions 30 to 59. It must follow the last Score value
                        // directly and keep Score's sub-order, because the reader assumes both.
                        writer.Write(SaveNiveauCF);
                        writer.Write(SaveNiveauCN);
                        writer.Write(SaveNiveauCE);
                        writer.Write(SaveNiveauCL);

                        writer.Write(SaveNiveauCaF);
                        writer.Write(SaveNiveauCaN);
                        writer.Write(SaveNiveauCaE);
                        writer.Write(SaveNiveauCaL);

                        writer.Write(SaveNiveauMF);
                        writer.Write(SaveNiveauMN);
                        writer.Write(SaveNiveauME);
                        writer.Write(SaveNiveauML);

                        writer.Write(SaveNiveauSC);
                        writer.Write(SaveNiveauSCa);
                        writer.Write(SaveNiveauSM);

                        writer.Write(SaveNiveauMCF);
                        writer.Write(SaveNiveauMCN);
                        writer.Write(SaveNiveauMCE);
                        writer.Write(SaveNiveauMCL);

                        writer.Write(SaveNiveauMCaF);
                        writer.Write(SaveNiveauMCaN);
                        writer.Write(SaveNiveauMCaE);
                        writer.Write(SaveNiveauMCaL);

                        writer.Write(SaveNiveauMMF);
                        writer.Write(SaveNiveauMMN);
                        writer.Write(SaveNiveauMME);
                        writer.Write(SaveNiveauMML);

                        writer.Write(SaveNiveauMSC);
                        writer.Write(SaveNiveauMSCa);
                        writer.Write(SaveNiveauMSM);



                        // Touch fills positions 60 to 89.
                        writer.Write(SaveTouchCF);
                        writer.Write(SaveTouchCN);
                        writer.Write(SaveTouchCE);
                        writer.Write(SaveTouchCL);

                        writer.Write(SaveTouchCaF);
                        writer.Write(SaveTouchCaN);
                        writer.Write(SaveTouchCaE);
                        writer.Write(SaveTouchCaL);

                        writer.Write(SaveTouchMF);
                        writer.Write(SaveTouchMN);
                        writer.Write(SaveTouchME);
                        writer.Write(SaveTouchML);

                        writer.Write(SaveTouchSC);
                        writer.Write(SaveTouchSCa);
                        writer.Write(SaveTouchSM);

                        writer.Write(SaveTouchMCF);
                        writer.Write(SaveTouchMCN);
                        writer.Write(SaveTouchMCE);
                        writer.Write(SaveTouchMCL);

                        writer.Write(SaveTouchMCaF);
                        writer.Write(SaveTouchMCaN);
                        writer.Write(SaveTouchMCaE);
                        writer.Write(SaveTouchMCaL);

                        writer.Write(SaveTouchMMF);
                        writer.Write(SaveTouchMMN);
                        writer.Write(SaveTouchMME);
                        writer.Write(SaveTouchMML);

                        writer.Write(SaveTouchMSC);
                        writer.Write(SaveTouchMSCa);
                        writer.Write(SaveTouchMSM);



                        // Miss fills positions 90 to 119.
                        writer.Write(SaveMissCF);
                        writer.Write(SaveMissCN);
                        writer.Write(SaveMissCE);
                        writer.Write(SaveMissCL);

                        writer.Write(SaveMissCaF);
                        writer.Write(SaveMissCaN);
                        writer.Write(SaveMissCaE);
                        writer.Write(SaveMissCaL);

                        writer.Write(SaveMissMF);
                        writer.Write(SaveMissMN);
                        writer.Write(SaveMissME);
                        writer.Write(SaveMissML);

                        writer.Write(SaveMissSC);
                        writer.Write(SaveMissSCa);
                        writer.Write(SaveMissSM);

                        writer.Write(SaveMissMCF);
                        writer.Write(SaveMissMCN);
                        writer.Write(SaveMissMCE);
                        writer.Write(SaveMissMCL);

                        writer.Write(SaveMissMCaF);
                        writer.Write(SaveMissMCaN);
                        writer.Write(SaveMissMCaE);
                        writer.Write(SaveMissMCaL);

                        writer.Write(SaveMissMMF);
                        writer.Write(SaveMissMMN);
                        writer.Write(SaveMissMME);
                        writer.Write(SaveMissMML);

                        writer.Write(SaveMissMSC);
                        writer.Write(SaveMissMSCa);
                        writer.Write(SaveMissMSM);



                        // PercentTouch fills positions 120 to 149, stored as whatever the fields
                        // hold, with no conversion.
                        writer.Write(SavePercentTouchCF);
                        writer.Write(SavePercentTouchCN);
                        writer.Write(SavePercentTouchCE);
                        writer.Write(SavePercentTouchCL);

                        writer.Write(SavePercentTouchCaF);
                        writer.Write(SavePercentTouchCaN);
                        writer.Write(SavePercentTouchCaE);
                        writer.Write(SavePercentTouchCaL);

                        writer.Write(SavePercentTouchMF);
                        writer.Write(SavePercentTouchMN);
                        writer.Write(SavePercentTouchME);
                        writer.Write(SavePercentTouchML);

                        writer.Write(SavePercentTouchSC);
                        writer.Write(SavePercentTouchSCa);
                        writer.Write(SavePercentTouchSM);

                        writer.Write(SavePercentTouchMCF);
                        writer.Write(SavePercentTouchMCN);
                        writer.Write(SavePercentTouchMCE);
                        writer.Write(SavePercentTouchMCL);

                        writer.Write(SavePercentTouchMCaF);
                        writer.Write(SavePercentTouchMCaN);
                        writer.Write(SavePercentTouchMCaE);
                        writer.Write(SavePercentTouchMCaL);

                        writer.Write(SavePercentTouchMMF);
                        writer.Write(SavePercentTouchMMN);
                        writer.Write(SavePercentTouchMME);
                        writer.Write(SavePercentTouchMML);

                        writer.Write(SavePercentTouchMSC);
                        writer.Write(SavePercentTouchMSCa);
                        writer.Write(SavePercentTouchMSM);



                        // Valide fills positions 150 to 179.
                        writer.Write(SaveValideCF);
                        writer.Write(SaveValideCN);
                        writer.Write(SaveValideCE);
                        writer.Write(SaveValideCL);

                        writer.Write(SaveValideCaF);
                        writer.Write(SaveValideCaN);
                        writer.Write(SaveValideCaE);
                        writer.Write(SaveValideCaL);

                        writer.Write(SaveValideMF);
                        writer.Write(SaveValideMN);
                        writer.Write(SaveValideME);
                        writer.Write(SaveValideML);

                        writer.Write(SaveValideSC);
                        writer.Write(SaveValideSCa);
                        writer.Write(SaveValideSM);

                        writer.Write(SaveValideMCF);
                        writer.Write(SaveValideMCN);
                        writer.Write(SaveValideMCE);
                        writer.Write(SaveValideMCL);

                        writer.Write(SaveValideMCaF);
                        writer.Write(SaveValideMCaN);
                        writer.Write(SaveValideMCaE);
                        writer.Write(SaveValideMCaL);

                        writer.Write(SaveValideMMF);
                        writer.Write(SaveValideMMN);
                        writer.Write(SaveValideMME);
                        writer.Write(SaveValideMML);

                        writer.Write(SaveValideMSC);
                        writer.Write(SaveValideMSCa);
                        writer.Write(SaveValideMSM);



                        // Erreur fills positions 180 to 209.
                        writer.Write(SaveErreurCF);
                        writer.Write(SaveErreurCN);
                        writer.Write(SaveErreurCE);
                        writer.Write(SaveErreurCL);

                        writer.Write(SaveErreurCaF);
                        writer.Write(SaveErreurCaN);
                        writer.Write(SaveErreurCaE);
                        writer.Write(SaveErreurCaL);

                        writer.Write(SaveErreurMF);
                        writer.Write(SaveErreurMN);
                        writer.Write(SaveErreurME);
                        writer.Write(SaveErreurML);

                        writer.Write(SaveErreurSC);
                        writer.Write(SaveErreurSCa);
                        writer.Write(SaveErreurSM);

                        writer.Write(SaveErreurMCF);
                        writer.Write(SaveErreurMCN);
                        writer.Write(SaveErreurMCE);
                        writer.Write(SaveErreurMCL);

                        writer.Write(SaveErreurMCaF);
                        writer.Write(SaveErreurMCaN);
                        writer.Write(SaveErreurMCaE);
                        writer.Write(SaveErreurMCaL);

                        writer.Write(SaveErreurMMF);
                        writer.Write(SaveErreurMMN);
                        writer.Write(SaveErreurMME);
                        writer.Write(SaveErreurMML);

                        writer.Write(SaveErreurMSC);
                        writer.Write(SaveErreurMSCa);
                        writer.Write(SaveErreurMSM);



                        // PercentValide fills positions 210 to 239.
                        writer.Write(SavePercentValideCF);
                        writer.Write(SavePercentValideCN);
                        writer.Write(SavePercentValideCE);
                        writer.Write(SavePercentValideCL);

                        writer.Write(SavePercentValideCaF);
                        writer.Write(SavePercentValideCaN);
                        writer.Write(SavePercentValideCaE);
                        writer.Write(SavePercentValideCaL);

                        writer.Write(SavePercentValideMF);
                        writer.Write(SavePercentValideMN);
                        writer.Write(SavePercentValideME);
                        writer.Write(SavePercentValideML);

                        writer.Write(SavePercentValideSC);
                        writer.Write(SavePercentValideSCa);
                        writer.Write(SavePercentValideSM);

                        writer.Write(SavePercentValideMCF);
                        writer.Write(SavePercentValideMCN);
                        writer.Write(SavePercentValideMCE);
                        writer.Write(SavePercentValideMCL);

                        writer.Write(SavePercentValideMCaF);
                        writer.Write(SavePercentValideMCaN);
                        writer.Write(SavePercentValideMCaE);
                        writer.Write(SavePercentValideMCaL);

                        writer.Write(SavePercentValideMMF);
                        writer.Write(SavePercentValideMMN);
                        writer.Write(SavePercentValideMME);
                        writer.Write(SavePercentValideMML);

                        writer.Write(SavePercentValideMSC);
                        writer.Write(SavePercentValideMSCa);
                        writer.Write(SavePercentValideMSM);



                        // Suite fills positions 240 to 269.
                        writer.Write(SaveSuiteCF);
                        writer.Write(SaveSuiteCN);
                        writer.Write(SaveSuiteCE);
                        writer.Write(SaveSuiteCL);

                        writer.Write(SaveSuiteCaF);
                        writer.Write(SaveSuiteCaN);
                        writer.Write(SaveSuiteCaE);
                        writer.Write(SaveSuiteCaL);

                        writer.Write(SaveSuiteMF);
                        writer.Write(SaveSuiteMN);
                        writer.Write(SaveSuiteME);
                        writer.Write(SaveSuiteML);

                        writer.Write(SaveSuiteSC);
                        writer.Write(SaveSuiteSCa);
                        writer.Write(SaveSuiteSM);

                        writer.Write(SaveSuiteMCF);
                        writer.Write(SaveSuiteMCN);
                        writer.Write(SaveSuiteMCE);
                        writer.Write(SaveSuiteMCL);

                        writer.Write(SaveSuiteMCaF);
                        writer.Write(SaveSuiteMCaN);
                        writer.Write(SaveSuiteMCaE);
                        writer.Write(SaveSuiteMCaL);

                        writer.Write(SaveSuiteMMF);
                        writer.Write(SaveSuiteMMN);
                        writer.Write(SaveSuiteMME);
                        writer.Write(SaveSuiteMML);

                        writer.Write(SaveSuiteMSC);
                        writer.Write(SaveSuiteMSCa);
                        writer.Write(SaveSuiteMSM);



                        // Mult fills positions 270 to 299, ending the families. Everything after
                        // this is a fixed, non-repeating list.
                        writer.Write(SaveMultCF);
                        writer.Write(SaveMultCN);
                        writer.Write(SaveMultCE);
                        writer.Write(SaveMultCL);

                        writer.Write(SaveMultCaF);
                        writer.Write(SaveMultCaN);
                        writer.Write(SaveMultCaE);
                        writer.Write(SaveMultCaL);

                        writer.Write(SaveMultMF);
                        writer.Write(SaveMultMN);
                        writer.Write(SaveMultME);
                        writer.Write(SaveMultML);

                        writer.Write(SaveMultSC);
                        writer.Write(SaveMultSCa);
                        writer.Write(SaveMultSM);

                        writer.Write(SaveMultMCF);
                        writer.Write(SaveMultMCN);
                        writer.Write(SaveMultMCE);
                        writer.Write(SaveMultMCL);

                        writer.Write(SaveMultMCaF);
                        writer.Write(SaveMultMCaN);
                        writer.Write(SaveMultMCaE);
                        writer.Write(SaveMultMCaL);

                        writer.Write(SaveMultMMF);
                        writer.Write(SaveMultMMN);
                        writer.Write(SaveMultMME);
                        writer.Write(SaveMultMML);

                        writer.Write(SaveMultMSC);
                        writer.Write(SaveMultMSCa);
                        writer.Write(SaveMultMSM);



                        // Totals fill positions 300 to 309 in the order Play, Touch, Miss,
                        // PercentTouch, Good, Bad, PercentGood, Suite, Mult, Temps. The reader
                        // uses this same order, not the order of the reset above.
                        writer.Write(SaveTotalPlay);
                        writer.Write(SaveTotalTouch);
                        writer.Write(SaveTotalMiss);
                        writer.Write(SaveTotalPercentTouch);
                        writer.Write(SaveTotalGood);
                        writer.Write(SaveTotalBad);
                        writer.Write(SaveTotalPercentGood);
                        writer.Write(SaveTotalSuite);
                        writer.Write(SaveTotalMult);
                        // Temps is written last of the totals, at position 309. Moving it back
                        // beside PercentGood would require the same move in the reader.
                        writer.Write(SaveTotalTemps);



                        // Medals fill positions 310 to 321, written three per group: C, then Ca,
                        // then M, then the S group.
                        writer.Write(SaveMedalCN);
                        writer.Write(SaveMedalCE);
                        writer.Write(SaveMedalCL);

                        writer.Write(SaveMedalCaN);
                        writer.Write(SaveMedalCaE);
                        writer.Write(SaveMedalCaL);

                        writer.Write(SaveMedalMN);
                        writer.Write(SaveMedalME);
                        writer.Write(SaveMedalML);

                        writer.Write(SaveMedalSC);
                        writer.Write(SaveMedalSCa);
                        writer.Write(SaveMedalSM);


                        // Settings fill the final positions 322 to 329, ending with SaveVit.
                        // Counting every Write call, the file holds 330 values, which is 1320
                        // bytes when each takes the four bytes ReadInt32 expects.
                        writer.Write(SaveRed);
                        writer.Write(SaveGreen);
                        writer.Write(SaveBlue);
                        writer.Write(SaveEffect);
                        writer.Write(SaveMusic);
                        writer.Write(SaveType);
                        writer.Write(SaveFond);
                        writer.Write(SaveVit);
                    }

                    // Raises the load flag for a player whose PlayerN equals 2. The inner test
                    // only avoids rewriting a flag that is already true, so the net effect is to
                    // set goLoadP1 whenever Player1 is 2. A player with any other value keeps
                    // whatever flag it had, including a true one left from earlier. These checks
                    // run only after the writer and stream have closed without an exception.
                    if (Player1 == 2)
                        if (goLoadP1 == false)
                            goLoadP1 = true;

                    // Same rule for the second player: Player2 equal to 2 leaves goLoadP2 true.
                    if (Player2 == 2)
                        if (goLoadP2 == false)
                            goLoadP2 = true;

                    // Same rule for the third player: goLoadP3 is set when Player3 equals 2.
                    if (Player3 == 2)
                        if (goLoadP3 == false)
                            goLoadP3 = true;

                    // Same rule for the fourth player: goLoadP4 is set when Player4 equals 2.
                    if (Player4 == 2)
                        if (goLoadP4 == false)
                            goLoadP4 = true;
                }

                else
                {
                    // FileMode.Open reads the existing file from its first byte. The length is
                    // never checked beforehand. A file shorter than 1320 bytes makes ReadInt32
                    // throw EndOfStreamException part way through; fields already read keep their
                    // new values, the rest keep their earlier ones, and the exception leaves the
                    // method after the usings close the reader, stream and container. Any bytes
                    // past the 1320th are never read.
                    using (FileStream stream = new FileStream(filename, FileMode.Open))
                    using (BinaryReader reader = new BinaryReader(stream))
                    {
                        // The reads mirror the writes one to one. Each ReadInt32 consumes four
                        // bytes as a little-endian signed integer, so Score spans bytes 0 to 119:
                        // SaveScoreCF at byte 0, SaveScoreSC at byte 48 (position 12 times 4) and
                        // SaveScoreMSM at byte 116.
                        SaveScoreCF = reader.ReadInt32();
                        SaveScoreCN = reader.ReadInt32();
                        SaveScoreCE = reader.ReadInt32();
                        SaveScoreCL = reader.ReadInt32();

                        SaveScoreCaF = reader.ReadInt32();
                        SaveScoreCaN = reader.ReadInt32();
                        SaveScoreCaE = reader.ReadInt32();
                        SaveScoreCaL = reader.ReadInt32();

                        SaveScoreMF = reader.ReadInt32();
                        SaveScoreMN = reader.ReadInt32();
                        SaveScoreME = reader.ReadInt32();
                        SaveScoreML = reader.ReadInt32();

                        // The three-field S group sits at bytes 48 to 59 of the Score family.
                        SaveScoreSC = reader.ReadInt32();
                        SaveScoreSCa = reader.ReadInt32();
                        SaveScoreSM = reader.ReadInt32();

                        // The M-prefixed half of Score starts at byte 60, position 15 times four.
                        SaveScoreMCF = reader.ReadInt32();
                        SaveScoreMCN = reader.ReadInt32();
                        SaveScoreMCE = reader.ReadInt32();
                        SaveScoreMCL = reader.ReadInt32();

                        SaveScoreMCaF = reader.ReadInt32();
                        SaveScoreMCaN = reader.ReadInt32();
                        SaveScoreMCaE = reader.ReadInt32();
                        SaveScoreMCaL = reader.ReadInt32();

                        SaveScoreMMF = reader.ReadInt32();
                        SaveScoreMMN = reader.ReadInt32();
                        SaveScoreMME = reader.ReadInt32();
                        SaveScoreMML = reader.ReadInt32();

                        SaveScoreMSC = reader.ReadInt32();
                        SaveScoreMSCa = reader.ReadInt32();
                        SaveScoreMSM = reader.ReadInt32();

                        // Niveau spans bytes 120 to 239. For example, SaveNiveauMCF is position 45
                        // overall, so it sits at byte 180.
                        SaveNiveauCF = reader.ReadInt32();
                        SaveNiveauCN = reader.ReadInt32();
                        SaveNiveauCE = reader.ReadInt32();
                        SaveNiveauCL = reader.ReadInt32();

                        SaveNiveauCaF = reader.ReadInt32();
                        SaveNiveauCaN = reader.ReadInt32();
                        SaveNiveauCaE = reader.ReadInt32();
                        SaveNiveauCaL = reader.ReadInt32();

                        SaveNiveauMF = reader.ReadInt32();
                        SaveNiveauMN = reader.ReadInt32();
                        SaveNiveauME = reader.ReadInt32();
                        SaveNiveauML = reader.ReadInt32();

                        SaveNiveauSC = reader.ReadInt32();
                        SaveNiveauSCa = reader.ReadInt32();
                        SaveNiveauSM = reader.ReadInt32();

                        SaveNiveauMCF = reader.ReadInt32();
                        SaveNiveauMCN = reader.ReadInt32();
                        SaveNiveauMCE = reader.ReadInt32();
                        SaveNiveauMCL = reader.ReadInt32();

                        SaveNiveauMCaF = reader.ReadInt32();
                        SaveNiveauMCaN = reader.ReadInt32();
                        SaveNiveauMCaE = reader.ReadInt32();
                        SaveNiveauMCaL = reader.ReadInt32();

                        SaveNiveauMMF = reader.ReadInt32();
                        SaveNiveauMMN = reader.ReadInt32();
                        SaveNiveauMME = reader.ReadInt32();
                        SaveNiveauMML = reader.ReadInt32();

                        SaveNiveauMSC = reader.ReadInt32();
                        SaveNiveauMSCa = reader.ReadInt32();
                        SaveNiveauMSM = reader.ReadInt32();

                        // Touch spans bytes 240 to 359. SaveTouchMCF, at position 75, is read from
                        // byte 300.
                        SaveTouchCF = reader.ReadInt32();
                        SaveTouchCN = reader.ReadInt32();
                        SaveTouchCE = reader.ReadInt32();
                        SaveTouchCL = reader.ReadInt32();

                        SaveTouchCaF = reader.ReadInt32();
                        SaveTouchCaN = reader.ReadInt32();
                        SaveTouchCaE = reader.ReadInt32();
                        SaveTouchCaL = reader.ReadInt32();

                        SaveTouchMF = reader.ReadInt32();
                        SaveTouchMN = reader.ReadInt32();
                        SaveTouchME = reader.ReadInt32();
                        SaveTouchML = reader.ReadInt32();

                        SaveTouchSC = reader.ReadInt32();
                        SaveTouchSCa = reader.ReadInt32();
                        SaveTouchSM = reader.ReadInt32();

                        SaveTouchMCF = reader.ReadInt32();
                        SaveTouchMCN = reader.ReadInt32();
                        SaveTouchMCE = reader.ReadInt32();
                        SaveTouchMCL = reader.ReadInt32();

                        SaveTouchMCaF = reader.ReadInt32();
                        SaveTouchMCaN = reader.ReadInt32();
                        SaveTouchMCaE = reader.ReadInt32();
                        SaveTouchMCaL = reader.ReadInt32();

                        SaveTouchMMF = reader.ReadInt32();
                        SaveTouchMMN = reader.ReadInt32();
                        SaveTouchMME = reader.ReadInt32();
                        SaveTouchMML = reader.ReadInt32();

                        SaveTouchMSC = reader.ReadInt32();
                        SaveTouchMSCa = reader.ReadInt32();
                        SaveTouchMSM = reader.ReadInt32();

                        // Miss spans bytes 360 to 479.
                        SaveMissCF = reader.ReadInt32();
                        SaveMissCN = reader.ReadInt32();
                        SaveMissCE = reader.ReadInt32();
                        SaveMissCL = reader.ReadInt32();

                        SaveMissCaF = reader.ReadInt32();
                        SaveMissCaN = reader.ReadInt32();
                        SaveMissCaE = reader.ReadInt32();
                        SaveMissCaL = reader.ReadInt32();

                        SaveMissMF = reader.ReadInt32();
                        SaveMissMN = reader.ReadInt32();
                        SaveMissME = reader.ReadInt32();
                        SaveMissML = reader.ReadInt32();

                        SaveMissSC = reader.ReadInt32();
                        SaveMissSCa = reader.ReadInt32();
                        SaveMissSM = reader.ReadInt32();

                        SaveMissMCF = reader.ReadInt32();
                        SaveMissMCN = reader.ReadInt32();
                        SaveMissMCE = reader.ReadInt32();
                        SaveMissMCL = reader.ReadInt32();

                        SaveMissMCaF = reader.ReadInt32();
                        SaveMissMCaN = reader.ReadInt32();
                        SaveMissMCaE = reader.ReadInt32();
                        SaveMissMCaL = reader.ReadInt32();

                        SaveMissMMF = reader.ReadInt32();
                        SaveMissMMN = reader.ReadInt32();
                        SaveMissMME = reader.ReadInt32();
                        SaveMissMML = reader.ReadInt32();

                        SaveMissMSC = reader.ReadInt32();
                        SaveMissMSCa = reader.ReadInt32();
                        SaveMissMSM = reader.ReadInt32();

                        // PercentTouch spans bytes 480 to 599 and is taken exactly as stored, not
                        // recomputed from the Touch and Miss values just read.
                        SavePercentTouchCF = reader.ReadInt32();
                        SavePercentTouchCN = reader.ReadInt32();
                        SavePercentTouchCE = reader.ReadInt32();
                        SavePercentTouchCL = reader.ReadInt32();

                        SavePercentTouchCaF = reader.ReadInt32();
                        SavePercentTouchCaN = reader.ReadInt32();
                        SavePercentTouchCaE = reader.ReadInt32();
                        SavePercentTouchCaL = reader.ReadInt32();

                        SavePercentTouchMF = reader.ReadInt32();
                        SavePercentTouchMN = reader.ReadInt32();
                        SavePercentTouchME = reader.ReadInt32();
                        SavePercentTouchML = reader.ReadInt32();

                        SavePercentTouchSC = reader.ReadInt32();
                        SavePercentTouchSCa = reader.ReadInt32();
                        SavePercentTouchSM = reader.ReadInt32();

                        SavePercentTouchMCF = reader.ReadInt32();
                        SavePercentTouchMCN = reader.ReadInt32();
                        SavePercentTouchMCE = reader.ReadInt32();
                        SavePercentTouchMCL = reader.ReadInt32();

                        SavePercentTouchMCaF = reader.ReadInt32();
                        SavePercentTouchMCaN = reader.ReadInt32();
                        SavePercentTouchMCaE = reader.ReadInt32();
                        SavePercentTouchMCaL = reader.ReadInt32();

                        SavePercentTouchMMF = reader.ReadInt32();
                        SavePercentTouchMMN = reader.ReadInt32();
                        SavePercentTouchMME = reader.ReadInt32();
                        SavePercentTouchMML = reader.ReadInt32();

                        SavePercentTouchMSC = reader.ReadInt32();
                        SavePercentTouchMSCa = reader.ReadInt32();
                        SavePercentTouchMSM = reader.ReadInt32();

                        // Valide spans bytes 600 to 719.
                        SaveValideCF = reader.ReadInt32();
                        SaveValideCN = reader.ReadInt32();
                        SaveValideCE = reader.ReadInt32();
                        SaveValideCL = reader.ReadInt32();

                        SaveValideCaF = reader.ReadInt32();
                        SaveValideCaN = reader.ReadInt32();
                        SaveValideCaE = reader.ReadInt32();
                        SaveValideCaL = reader.ReadInt32();

                        SaveValideMF = reader.ReadInt32();
                        SaveValideMN = reader.ReadInt32();
                        SaveValideME = reader.ReadInt32();
                        SaveValideML = reader.ReadInt32();

                        SaveValideSC = reader.ReadInt32();
                        SaveValideSCa = reader.ReadInt32();
                        SaveValideSM = reader.ReadInt32();

                        SaveValideMCF = reader.ReadInt32();
                        SaveValideMCN = reader.ReadInt32();
                        SaveValideMCE = reader.ReadInt32();
                        SaveValideMCL = reader.ReadInt32();

                        SaveValideMCaF = reader.ReadInt32();
                        SaveValideMCaN = reader.ReadInt32();
                        SaveValideMCaE = reader.ReadInt32();
                        SaveValideMCaL = reader.ReadInt32();

                        SaveValideMMF = reader.ReadInt32();
                        SaveValideMMN = reader.ReadInt32();
                        SaveValideMME = reader.ReadInt32();
                        SaveValideMML = reader.ReadInt32();

                        SaveValideMSC = reader.ReadInt32();
                        SaveValideMSCa = reader.ReadInt32();
                        SaveValideMSM = reader.ReadInt32();

                        // Erreur spans bytes 720 to 839.
                        SaveErreurCF = reader.ReadInt32();
                        SaveErreurCN = reader.ReadInt32();
                        SaveErreurCE = reader.ReadInt32();
                        SaveErreurCL = reader.ReadInt32();

                        SaveErreurCaF = reader.ReadInt32();
                        SaveErreurCaN = reader.ReadInt32();
                        SaveErreurCaE = reader.ReadInt32();
                        SaveErreurCaL = reader.ReadInt32();

                        SaveErreurMF = reader.ReadInt32();
                        SaveErreurMN = reader.ReadInt32();
                        SaveErreurME = reader.ReadInt32();
                        SaveErreurML = reader.ReadInt32();

                        SaveErreurSC = reader.ReadInt32();
                        SaveErreurSCa = reader.ReadInt32();
                        SaveErreurSM = reader.ReadInt32();

                        SaveErreurMCF = reader.ReadInt32();
                        SaveErreurMCN = reader.ReadInt32();
                        SaveErreurMCE = reader.ReadInt32();
                        SaveErreurMCL = reader.ReadInt32();

                        SaveErreurMCaF = reader.ReadInt32();
                        SaveErreurMCaN = reader.ReadInt32();
                        SaveErreurMCaE = reader.ReadInt32();
                        SaveErreurMCaL = reader.ReadInt32();

                        SaveErreurMMF = reader.ReadInt32();
                        SaveErreurMMN = reader.ReadInt32();
                        SaveErreurMME = reader.ReadInt32();
                        SaveErreurMML = reader.ReadInt32();

                        SaveErreurMSC = reader.ReadInt32();
                        SaveErreurMSCa = reader.ReadInt32();
                        SaveErreurMSM = reader.ReadInt32();

                        // PercentValide spans bytes 840 to 959, again assigned as stored rather
                        // than derived from Valide and Erreur.
                        SavePercentValideCF = reader.ReadInt32();
                        SavePercentValideCN = reader.ReadInt32();
                        SavePercentValideCE = reader.ReadInt32();
                        SavePercentValideCL = reader.ReadInt32();

                        SavePercentValideCaF = reader.ReadInt32();
                        SavePercentValideCaN = reader.ReadInt32();
                        SavePercentValideCaE = reader.ReadInt32();
                        SavePercentValideCaL = reader.ReadInt32();

                        SavePercentValideMF = reader.ReadInt32();
                        SavePercentValideMN = reader.ReadInt32();
                        SavePercentValideME = reader.ReadInt32();
                        SavePercentValideML = reader.ReadInt32();

                        SavePercentValideSC = reader.ReadInt32();
                        SavePercentValideSCa = reader.ReadInt32();
                        SavePercentValideSM = reader.ReadInt32();

                        SavePercentValideMCF = reader.ReadInt32();
                        SavePercentValideMCN = reader.ReadInt32();
                        SavePercentValideMCE = reader.ReadInt32();
                        SavePercentValideMCL = reader.ReadInt32();

                        SavePercentValideMCaF = reader.ReadInt32();
                        SavePercentValideMCaN = reader.ReadInt32();
                        SavePercentValideMCaE = reader.ReadInt32();
                        SavePercentValideMCaL = reader.ReadInt32();

                        SavePercentValideMMF = reader.ReadInt32();
                        SavePercentValideMMN = reader.ReadInt32();
                        SavePercentValideMME = reader.ReadInt32();
                        SavePercentValideMML = reader.ReadInt32();

                        SavePercentValideMSC = reader.ReadInt32();
                        SavePercentValideMSCa = reader.ReadInt32();
                        SavePercentValideMSM = reader.ReadInt32();

                        // Suite spans bytes 960 to 1079.
                        SaveSuiteCF = reader.ReadInt32();
                        SaveSuiteCN = reader.ReadInt32();
                        SaveSuiteCE = reader.ReadInt32();
                        SaveSuiteCL = reader.ReadInt32();

                        SaveSuiteCaF = reader.ReadInt32();
                        SaveSuiteCaN = reader.ReadInt32();
                        SaveSuiteCaE = reader.ReadInt32();
                        SaveSuiteCaL = reader.ReadInt32();

                        SaveSuiteMF = reader.ReadInt32();
                        SaveSuiteMN = reader.ReadInt32();
                        SaveSuiteME = reader.ReadInt32();
                        SaveSuiteML = reader.ReadInt32();

                        SaveSuiteSC = reader.ReadInt32();
                        SaveSuiteSCa = reader.ReadInt32();
                        SaveSuiteSM = reader.ReadInt32();

                        SaveSuiteMCF = reader.ReadInt32();
                        SaveSuiteMCN = reader.ReadInt32();
                        SaveSuiteMCE = reader.ReadInt32();
                        SaveSuiteMCL = reader.ReadInt32();

                        SaveSuiteMCaF = reader.ReadInt32();
                        SaveSuiteMCaN = reader.ReadInt32();
                        SaveSuiteMCaE = reader.ReadInt32();
                        SaveSuiteMCaL = reader.ReadInt32();

                        SaveSuiteMMF = reader.ReadInt32();
                        SaveSuiteMMN = reader.ReadInt32();
                        SaveSuiteMME = reader.ReadInt32();
                        SaveSuiteMML = reader.ReadInt32();

                        SaveSuiteMSC = reader.ReadInt32();
                        SaveSuiteMSCa = reader.ReadInt32();
                        SaveSuiteMSM = reader.ReadInt32();

                        // Mult spans bytes 1080 to 1199, closing the thirty-field families at
                        // exactly 300 values.
                        SaveMultCF = reader.ReadInt32();
                        SaveMultCN = reader.ReadInt32();
                        SaveMultCE = reader.ReadInt32();
                        SaveMultCL = reader.ReadInt32();

                        SaveMultCaF = reader.ReadInt32();
                        SaveMultCaN = reader.ReadInt32();
                        SaveMultCaE = reader.ReadInt32();
                        SaveMultCaL = reader.ReadInt32();

                        SaveMultMF = reader.ReadInt32();
                        SaveMultMN = reader.ReadInt32();
                        SaveMultME = reader.ReadInt32();
                        SaveMultML = reader.ReadInt32();

                        SaveMultSC = reader.ReadInt32();
                        SaveMultSCa = reader.ReadInt32();
                        SaveMultSM = reader.ReadInt32();

                        SaveMultMCF = reader.ReadInt32();
                        SaveMultMCN = reader.ReadInt32();
                        SaveMultMCE = reader.ReadInt32();
                        SaveMultMCL = reader.ReadInt32();

                        SaveMultMCaF = reader.ReadInt32();
                        SaveMultMCaN = reader.ReadInt32();
                        SaveMultMCaE = reader.ReadInt32();
                        SaveMultMCaL = reader.ReadInt32();

                        SaveMultMMF = reader.ReadInt32();
                        SaveMultMMN = reader.ReadInt32();
                        SaveMultMME = reader.ReadInt32();
                        SaveMultMML = reader.ReadInt32();

                        SaveMultMSC = reader.ReadInt32();
                        SaveMultMSCa = reader.ReadInt32();
                        SaveMultMSM = reader.ReadInt32();

                        // Totals span bytes 1200 to 1239: SaveTotalPlay at 1200,
                        // SaveTotalPercentTouch at 1212, SaveTotalSuite at 1228 and SaveTotalTemps
                        // last at 1236.
                        SaveTotalPlay = reader.ReadInt32();
                        SaveTotalTouch = reader.ReadInt32();
                        SaveTotalMiss = reader.ReadInt32();

                        SaveTotalPercentTouch = reader.ReadInt32();
                        SaveTotalGood = reader.ReadInt32();
                        SaveTotalBad = reader.ReadInt32();
                        SaveTotalPercentGood = reader.ReadInt32();
                        SaveTotalSuite = reader.ReadInt32();
                        SaveTotalMult = reader.ReadInt32();
                        SaveTotalTemps = reader.ReadInt32();

                        // Medals span bytes 1240 to 1287, read in the same C, Ca, M, S grouping
                        // used when writing.
                        SaveMedalCN = reader.ReadInt32();
                        SaveMedalCE = reader.ReadInt32();
                        SaveMedalCL = reader.ReadInt32();
                        SaveMedalCaN = reader.ReadInt32();
                        SaveMedalCaE = reader.ReadInt32();
                        SaveMedalCaL = reader.ReadInt32();
                        SaveMedalMN = reader.ReadInt32();
                        SaveMedalME = reader.ReadInt32();
                        SaveMedalML = reader.ReadInt32();
                        SaveMedalSC = reader.ReadInt32();
                        SaveMedalSCa = reader.ReadInt32();
                        SaveMedalSM = reader.ReadInt32();

                        // Settings span bytes 1288 to 1319, so SaveRed comes from byte 1288 and
                        // SaveVit from byte 1316. Stored settings replace the defaults outright: a
                        // saved value is assigned exactly as read, and nothing here limits its
                        // range.
                        SaveRed = reader.ReadInt32();
                        SaveGreen = reader.ReadInt32();
                        SaveBlue = reader.ReadInt32();
                        SaveEffect = reader.ReadInt32();
                        SaveMusic = reader.ReadInt32();
                        // SaveType and SaveFond, both zero by default, come from bytes 1308 and
                        // 1312.
                        SaveType = reader.ReadInt32();
                        SaveFond = reader.ReadInt32();
                        SaveVit = reader.ReadInt32();

                        // Same player-flag rule as after a fresh write. Here it runs inside the
                        // reader's using block, so it happens only after all 330 reads have
                        // succeeded, while the file is still open.
                        if (Player1 == 2)
                            if (goLoadP1 == false)
                                goLoadP1 = true;

                        // Player2 equal to 2 leaves goLoadP2 true; any other value leaves the flag
                        // as it was.
                        if (Player2 == 2)
                            if (goLoadP2 == false)
                                goLoadP2 = true;

                        // Player3 equal to 2 leaves goLoadP3 true; any other value leaves the flag
                        // as it was.
                        if (Player3 == 2)
                            if (goLoadP3 == false)
                                goLoadP3 = true;

                        // The fourth check follows the same rule. After it, the reader, the stream
                        // and then the container are disposed in turn as their using blocks end.
                        if (Player4 == 2)
                            if (goLoadP4 == false)
                                goLoadP4 = true;
                    }
                }
            }
        }
    }
}

/*
 * Writes a long, fixed sequence of saved values to a binary file, tracks the four gamepad slots to
 * keep each player's profile icon in step with its connection, and tears down a player's state
 * when that slot's gamer signs out. SaveGameData's byte layout is defined only by the order and
 * types of its Write calls, so any code reading the file back must read in exactly the same
 * sequence. TestProfil detects connect and disconnect by comparing the live pad state with the
 * P1connect to P4connect flags left by its previous call, so it only sees changes between calls.
 * The Player1 to Player4 codes link the two test methods: here a slot only moves from 3 to 4 when
 * its gamer signs out, and from 4 to 0 when TestGamepad claims it. When the game has started and
 * all four slots are back at 4, TestProfil also closes the option, pause and how-to screens and
 * returns to the main menu.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System.IO;

namespace Color_I
{
    public partial class Version_3 : Game
    {

        #region blocs sauvegarde / chargement - test init. - Test Gamepad

        /// <summary>
        /// Serialises every saved value into GameData.sav inside the container opened on device.
        /// The nested using blocks close the writer, the file stream and the container in that
        /// order, including when a write throws partway through, in which case the file may hold
        /// only part of the sequence. After the last value is written, it also updates NBsave and
        /// playerSave, which are not part of the file.
        /// </summary>
        private void SaveGameData()
        {
            // Ouverture d'un stockage unit.
            using (StorageContainer container = device.OpenContainer("Color save"))
            {
                // Choisir le chemin de sauvegarde
                string filename = Path.Combine(container.Path, "GameData.sav");

                // Créer le fichier.
                using (FileStream stream = new FileStream(filename, FileMode.Create))
                {
                    // BinaryWriter writes each value with the overload for its declared type and
                    // stores no names or separators, so the file is just the values back to back;
                    // changing a field's type changes its size and shifts every value after it.
                    using (BinaryWriter writer = new BinaryWriter(stream))
                    {



                        // valeur de sauvegarde à écrire ici

                        writer.Write(SaveScoreCF);
                        // First of ten blocks that each list the same thirty suffixes in the same
                        // order (CF, CN, CE, CL, the Ca set, the M set, SC, SCa, SM, then the same
                        // fifteen again with an extra M). A new suffix must be added at the same
                        // position in every block, or the values after it will be read into the
                        // wrong fields.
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
                        writer.Write(SaveScoreSC);
                        writer.Write(SaveScoreSCa);
                        writer.Write(SaveScoreSM);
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
                        writer.Write(SaveScoreMSC);
                        writer.Write(SaveScoreMSCa);
                        writer.Write(SaveScoreMSM);

                        // Second block: the Niveau values, with the same thirty suffixes in the
                        // same order as the score block, so it starts thirty values into the file.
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

                        // Third block: the Touch values, in the same suffix order, starting sixty
                        // values into the file.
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

                        // Fourth block: the Miss values. It follows the same suffix order so that,
                        // counting from the start, index = 90 + position of the suffix in the
                        // thirty-entry list.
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

                        // Fifth block: the PercentTouch values, in the same suffix order, starting
                        // 120 values into the file.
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

                        // Sixth block: the Valide values, in the same suffix order, starting 150
                        // values into the file.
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

                        // Seventh block: the Erreur values, in the same suffix order, starting 180
                        // values into the file.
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

                        // Eighth block: the PercentValide values, in the same suffix order,
                        // starting 210 values into the file.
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

                        // Ninth block: the Suite values, in the same suffix order, starting 240
                        // values into the file.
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

                        // Tenth and last per-suffix block: the Mult values, starting 270 values
                        // into the file; the ten blocks together hold 300 values.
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

                        // Ten overall totals follow the per-suffix blocks, beginning at the 301st
                        // value written.
                        writer.Write(SaveTotalPlay);
                        writer.Write(SaveTotalTouch);
                        writer.Write(SaveTotalMiss);
                        writer.Write(SaveTotalPercentTouch);
                        writer.Write(SaveTotalGood);
                        writer.Write(SaveTotalBad);
                        writer.Write(SaveTotalPercentGood);
                        writer.Write(SaveTotalSuite);
                        writer.Write(SaveTotalMult);
                        writer.Write(SaveTotalTemps);

                        // The medal block has only twelve entries, not thirty: it has no suffixes
                        // ending in F and none of the M-prefixed repeats, so a reader must take
                        // exactly twelve values here before the colour values.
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

                        // The three colour components are written as separate values in red,
                        // green, blue order rather than as one packed value.
                        writer.Write(SaveRed);
                        writer.Write(SaveGreen);
                        writer.Write(SaveBlue);

                        // The last five values close the file; nothing is written after SaveVit
                        // apart from what the writer flushes on dispose.
                        writer.Write(SaveEffect);
                        writer.Write(SaveMusic);
                        writer.Write(SaveType);
                        writer.Write(SaveFond);
                        writer.Write(SaveVit);

                        // NBsave drops by one only when both Perdu and playerSave are true. This
                        // happens after every value has been written, so the file being saved
                        // still holds whatever the written fields held, not the new NBsave.
                        if (Perdu && playerSave)
                        {
                            NBsave--;
                        }

                        // playerSave is cleared on every save, so a second call without playerSave
                        // being set to true again cannot decrement NBsave twice. Example: Perdu
                        // true and playerSave true gives one decrement; the next save sees
                        // playerSave false and skips it.
                        playerSave = false;
                    }

                }
            }
        }

        private void TestProfil()
        {
            // While the Guide overlay is visible the whole method does nothing: no connection
            // edges, icon changes or sign-out resets. Because every check compares against stored
            // flags and codes, a change that happened meanwhile is still handled on the first call
            // after the Guide closes.
            if (!Guide.IsVisible)
            {
                // test de connection du périphérique à la console

                GamePadState Device1 = GamePad.GetState(PlayerIndex.One);

                // Handles only the moment the pad becomes connected: the pad reports connected but
                // P1connect is still false. Setting P1connect to true makes later calls fall into
                // the else branch, so this block runs once per connection. The icon is always
                // shown, and it is switched to the passive sprite only for a player who is not yet
                // active.
                if (Device1.IsConnected && !P1connect)
                {
                    if (!activePlayer1)
                    {
                        Connection1.sprite = profilPassif;
                    }
                    Connection1.alive = true;
                    P1connect = true;
                }
                else
                {
                    // The else branch is reached both when the pad is disconnected and when it is
                    // connected but already flagged. The state is read again here, and only the
                    // disconnected-and-flagged case acts. Example: connected with P1connect true
                    // reaches this point, but IsConnected is true, so nothing changes.
                    GamePadState Device1Disco = GamePad.GetState(PlayerIndex.One);

                    if (!Device1Disco.IsConnected && P1connect)
                    {
                        // A slot whose code is 3 keeps its icon alive on disconnect so that the
                        // code-3 block below can switch it to the disconnected sprite; for any
                        // other code the icon is hidden. P1connect is cleared in both cases so the
                        // next connection is seen again.
                        if (Player1 != 3)
                        {
                            Connection1.alive = false;
                        }
                        P1connect = false;
                    }

                }

                // Pad two follows the same edge logic as pad one, using P2connect, activePlayer2,
                // Player2 and Connection2.
                GamePadState Device2 = GamePad.GetState(PlayerIndex.Two);

                if (Device2.IsConnected && !P2connect)
                {
                    if (!activePlayer2)
                    {
                        Connection2.sprite = profilPassif;
                    }
                    Connection2.alive = true;
                    P2connect = true;
                }
                else
                {
                    // Second read of pad two: acts only when it is now disconnected but still
                    // flagged as connected.
                    GamePadState Device2Disco = GamePad.GetState(PlayerIndex.Two);

                    if (!Device2Disco.IsConnected && P2connect)
                    {
                        if (Player2 != 3)
                        {
                            Connection2.alive = false;
                        }
                        P2connect = false;
                    }

                }

                // Pad three follows the same edge logic as pad one, using P3connect,
                // activePlayer3, Player3 and Connection3.
                GamePadState Device3 = GamePad.GetState(PlayerIndex.Three);

                if (Device3.IsConnected && !P3connect)
                {
                    if (!activePlayer3)
                    {
                        Connection3.sprite = profilPassif;
                    }
                    Connection3.alive = true;
                    P3connect = true;

                }
                else
                {
                    // Second read of pad three: acts only when it is now disconnected but still
                    // flagged as connected.
                    GamePadState Device3Disco = GamePad.GetState(PlayerIndex.Three);

                    if (!Device3Disco.IsConnected && P3connect)
                    {
                        if (Player3 != 3)
                        {
                            Connection3.alive = false;
                        }
                        P3connect = false;
                    }

                }

                // Pad four follows the same edge logic as pad one, using P4connect, activePlayer4,
                // Player4 and Connection4.
                GamePadState Device4 = GamePad.GetState(PlayerIndex.Four);

                if (Device4.IsConnected && !P4connect)
                {
                    if (!activePlayer4)
                    {
                        Connection4.sprite = profilPassif;
                    }
                    Connection4.alive = true;
                    P4connect = true;

                }

                else
                {
                    // Second read of pad four: acts only when it is now disconnected but still
                    // flagged as connected.
                    GamePadState Device4Disco = GamePad.GetState(PlayerIndex.Four);

                    if (!Device4Disco.IsConnected && P4connect)
                    {
                        if (Player4 != 3)
                        {
                            Connection4.alive = false;
                        }
                        P4connect = false;
                    }
                }

                // Icon styling runs only while DecoMU is false, and only for slots whose code is
                // 3; other codes keep whatever sprite and alpha the edge blocks above gave them.
                if (!DecoMU)
                {
                    if (Player1 == 3)
                    {
                        // joueur1 déconnecté
                        if (!P1connect)
                        {
                            // Comparing the sprite first means sprite and alpha are set once, on
                            // the first call after the disconnect, rather than on every call. If
                            // alpha is changed later while the sprite stays disconnected, it is
                            // not put back to 0.3 here.
                            if (Connection1.sprite != profilDisco)
                            {
                                Connection1.sprite = profilDisco;
                                Connection1.Alpha = 0.3f;
                            }
                        }
                        // joueur dans la parti
                        else
                        {
                            if (activePlayer1)
                            {
                                // An active player's icon is restored to the active sprite at full
                                // opacity when no pause, option or medal screen is up. During a
                                // pause it is restored only if it still shows the disconnected
                                // sprite. Example: pause open with the icon already active leaves
                                // it untouched; pause open right after a reconnect switches it
                                // back from disconnected to active.
                                if ((!PauseActive && !Option && !Medaille) || (PauseActive && Connection1.sprite == profilDisco))
                                {
                                    if (Connection1.sprite != profilActif)
                                    {
                                        Connection1.sprite = profilActif;
                                    }
                                    if (Connection1.Alpha != 1.0f)
                                    {
                                        Connection1.Alpha = 1.0f;
                                    }
                                }
                            }
                            // Joueur en attente d'autorisation
                            else
                            {
                                // A connected player who is not yet active shows the passive
                                // sprite. Alpha is forced to 0.3 only while ChoixJoueur is false,
                                // so during player selection whatever alpha is already set is left
                                // alone.
                                if (Connection1.sprite != profilPassif)
                                {
                                    Connection1.sprite = profilPassif;
                                }
                                if (!ChoixJoueur && Connection1.Alpha != 0.3f)
                                {
                                    Connection1.Alpha = 0.3f;
                                }
                            }
                        }
                    }

                    // Same styling rules as slot one, applied to slot two through P2connect,
                    // activePlayer2 and Connection2.
                    if (Player2 == 3)
                    {
                        // joueur2 déconnecté
                        if (!P2connect)
                        {
                            if (Connection2.sprite != profilDisco)
                            {
                                Connection2.sprite = profilDisco;
                                Connection2.Alpha = 0.3f;
                            }
                        }
                        // joueur dans la parti
                        else
                        {
                            if (activePlayer2)
                            {
                                if ((!PauseActive && !Option && !Medaille) || (PauseActive && Connection2.sprite == profilDisco))
                                {
                                    if (Connection2.sprite != profilActif)
                                    {
                                        Connection2.sprite = profilActif;
                                    }
                                    if (Connection2.Alpha != 1.0f)
                                    {
                                        Connection2.Alpha = 1.0f;
                                    }
                                }
                            }
                            // Joueur en attente d'autorisation
                            else
                            {
                                if (Connection2.sprite != profilPassif)
                                {
                                    Connection2.sprite = profilPassif;
                                }
                                if (!ChoixJoueur && Connection2.Alpha != 0.3f)
                                {
                                    Connection2.Alpha = 0.3f;
                                }
                            }
                        }

                    }

                    // Same styling rules as slot one, applied to slot three through P3connect,
                    // activePlayer3 and Connection3.
                    if (Player3 == 3)
                    {

                        // joueur3 déconnecté
                        if (!P3connect)
                        {
                            if (Connection3.sprite != profilDisco)
                            {
                                Connection3.sprite = profilDisco;
                                Connection3.Alpha = 0.3f;
                            }
                        }
                        // joueur dans la parti
                        else
                        {
                            if (activePlayer3)
                            {
                                if ((!PauseActive && !Option && !Medaille) || (PauseActive && Connection3.sprite == profilDisco))
                                {
                                    if (Connection3.sprite != profilActif)
                                    {
                                        Connection3.sprite = profilActif;
                                    }
                                    if (Connection3.Alpha != 1.0f)
                                    {
                                        Connection3.Alpha = 1.0f;
                                    }
                                }
                            }
                            // Joueur en attente d'autorisation
                            else
                            {
                                if (Connection3.sprite != profilPassif)
                                {
                                    Connection3.sprite = profilPassif;
                                }
                                if (!ChoixJoueur && Connection3.Alpha != 0.3f)
                                {
                                    Connection3.Alpha = 0.3f;
                                }
                            }
                        }

                    }
                    // Same styling rules as slot one, applied to slot four through P4connect,
                    // activePlayer4 and Connection4.
                    if (Player4 == 3)
                    {
                        // joueur4 déconnecté
                        if (!P4connect)
                        {
                            if (Connection4.sprite != profilDisco)
                            {
                                Connection4.sprite = profilDisco;
                                Connection4.Alpha = 0.3f;
                            }
                        }
                        // joueur dans la parti
                        else
                        {
                            if (activePlayer4)
                            {
                                if ((!PauseActive && !Option && !Medaille) || (PauseActive && Connection4.sprite == profilDisco))
                                {
                                    if (Connection4.sprite != profilActif)
                                    {
                                        Connection4.sprite = profilActif;
                                    }
                                    if (Connection4.Alpha != 1.0f)
                                    {
                                        Connection4.Alpha = 1.0f;
                                    }
                                }
                            }
                            // Joueur en attente d'autorisation
                            else
                            {
                                if (Connection4.sprite != profilPassif)
                                {
                                    Connection4.sprite = profilPassif;
                                }
                                if (!ChoixJoueur && Connection4.Alpha != 0.3f)
                                {
                                    Connection4.Alpha = 0.3f;
                                }
                            }
                        }

                    }
                }

                // A slot with code 3 whose gamer is no longer signed in is reset. SignedInGamers
                // returns null for an index with nobody signed in. Setting Player1 to 4 at the end
                // makes this block run once per sign-out instead of on every call. NbPlayer is
                // decremented only for an active player while goPlay or MultiP1 is set, but
                // totalPlayer is decremented on every reset. Example: two players in a game
                // (goPlay true, NbPlayer 2, totalPlayer 2); player one signs out, giving NbPlayer
                // 1, totalPlayer 1 and Player1 4.
                if (Player1 == 3 && Gamer.SignedInGamers[PlayerIndex.One] == null)
                {
                    if (activePlayer1)
                    {
                        if (goPlay || MultiP1)
                        {
                            NbPlayer--;
                        }
                        activePlayer1 = false;
                    }
                    controlPlayer = 5.0f;
                    P1TestMemoire = 0;
                    P1profil = false;
                    MultiP1 = false;
                    MemoDevice1 = true;
                    totalPlayer--;
                    result1 = null;
                    Player1 = 4;
                }
                // Same sign-out reset for slot two: clears its memory test, profile, multiplayer
                // flag and result2, sets MemoDevice2, and moves Player2 from 3 to 4.
                if (Player2 == 3 && Gamer.SignedInGamers[PlayerIndex.Two] == null)
                {
                    if (activePlayer2)
                    {
                        if (goPlay || MultiP2)
                        {
                            NbPlayer--;
                        }
                        activePlayer2 = false;
                    }
                    controlPlayer = 5.0f;
                    P2TestMemoire = 0;
                    P2profil = false;
                    MultiP2 = false;
                    MemoDevice2 = true;
                    totalPlayer--;
                    result2 = null;
                    Player2 = 4;
                }
                // Same sign-out reset for slot three, ending with Player3 set to 4 so it is not
                // repeated.
                if (Player3 == 3 && Gamer.SignedInGamers[PlayerIndex.Three] == null)
                {
                    if (activePlayer3)
                    {
                        if (goPlay || MultiP3)
                        {
                            NbPlayer--;
                        }
                        activePlayer3 = false;
                    }
                    controlPlayer = 5.0f;
                    P3TestMemoire = 0;
                    P3profil = false;
                    MultiP3 = false;
                    MemoDevice3 = true;
                    totalPlayer--;
                    result3 = null;
                    Player3 = 4;
                }
                // Same sign-out reset for slot four, ending with Player4 set to 4 so it is not
                // repeated.
                if (Player4 == 3 && Gamer.SignedInGamers[PlayerIndex.Four] == null)
                {
                    if (activePlayer4)
                    {
                        if (goPlay || MultiP4)
                        {
                            NbPlayer--;
                        }
                        activePlayer4 = false;
                    }
                    controlPlayer = 5.0f;
                    P4TestMemoire = 0;
                    P4profil = false;
                    MultiP4 = false;
                    MemoDevice4 = true;
                    totalPlayer--;
                    result4 = null;
                    Player4 = 4;
                }

                // Once the game has started, no slot remains outside code 4 and totalPlayer has
                // reached zero or below, the menus are torn down and the main menu is shown. The
                // sign-out resets run just before this check, so the last player signing out
                // triggers it in the same call. Example: only slot three is at 3 with totalPlayer
                // 1; its sign-out sets it to 4 and totalPlayer to 0, and this block then runs.
                if (StartJeu && Player1 == 4 && Player2 == 4 && Player3 == 4 && Player4 == 4 && totalPlayer <= 0)
                {

                    // The option screen is closed first, and differently depending on whether it
                    // was opened from the pause menu.
                    if (Option)
                    {
                        if (PauseActive)
                        {
                            // Opened from pause with GuideDeco set: every active player's icon is
                            // put back to the active sprite at full opacity before returning to
                            // the pause screen.
                            if (GuideDeco)
                            {
                                if (activePlayer1)
                                {
                                    Connection1.Alpha = 1;
                                    Connection1.sprite = profilActif;
                                }
                                if (activePlayer2)
                                {
                                    Connection2.Alpha = 1;
                                    Connection2.sprite = profilActif;

                                }
                                if (activePlayer3)
                                {
                                    Connection3.Alpha = 1;
                                    Connection3.sprite = profilActif;

                                }
                                if (activePlayer4)
                                {
                                    Connection4.Alpha = 1;
                                    Connection4.sprite = profilActif;

                                }
                            }
                            MenuFont.visible = false;
                            Pause = true;
                        }
                        else
                        {
                            // Opened outside pause: each icon's alpha reflects only whether that
                            // player is active (1 or 0.3), and the main menu is shown instead of
                            // pause.
                            if (activePlayer1)
                            {
                                Connection1.Alpha = 1;
                            }
                            else
                            {
                                Connection1.Alpha = 0.3f;
                            }
                            if (activePlayer2)
                            {
                                Connection2.Alpha = 1;
                            }
                            else
                            {
                                Connection2.Alpha = 0.3f;
                            }
                            if (activePlayer3)
                            {
                                Connection3.Alpha = 1;
                            }
                            else
                            {
                                Connection3.Alpha = 0.3f;
                            }
                            if (activePlayer4)
                            {
                                Connection4.Alpha = 1;
                            }
                            else
                            {
                                Connection4.Alpha = 0.3f;
                            }
                            MenuFont.visible = false;
                            Principal = true;
                        }
                        // With changeStyle at 1, only cannons that are still alive get their
                        // colour rebuilt from that player's option components, each divided by
                        // 255.
                        if (changeStyle == 1)
                        {
                            if (CanonP1.alive)
                            {
                                CanonP1.couleur = new Color(P1OptionRed / 255, P1OptionGreen / 255, P1OptionBlue / 255);
                            }
                            if (CanonP2.alive)
                            {
                                CanonP2.couleur = new Color(P2OptionRed / 255, P2OptionGreen / 255, P2OptionBlue / 255);
                            }
                            if (CanonP3.alive)
                            {
                                CanonP3.couleur = new Color(P3OptionRed / 255, P3OptionGreen / 255, P3OptionBlue / 255);
                            }
                            if (CanonP4.alive)
                            {
                                CanonP4.couleur = new Color(P4OptionRed / 255, P4OptionGreen / 255, P4OptionBlue / 255);
                            }
                        }
                        // Resets the option-screen widgets to their starting state: both volume
                        // bars get the same colour, the sound tab goes back to frame 0, and the
                        // demo view is hidden, placed 100 units above the screen centre and set to
                        // a uniform scale of 1. Option is cleared last.
                        volumeEffects.couleur = new Color(150, 190, 220);
                        volumeMusic.couleur = new Color(150, 190, 220);
                        OptionSon.frameY = 0;
                        SonMulti = false;
                        boujOption = false;
                        vueDemo.alive = false;
                        vueDemo.position = new Vector2(centre.X, centre.Y - 100f);
                        vueDemo.scale.X = 1f;
                        vueDemo.scale.Y = vueDemo.scale.X;
                        changeOption = 0;
                        Option = false;
                    }

                    // Clears every how-to, credit, pause and in-game menu flag and sets the how-to
                    // change factors back to 1.0, so that whichever screen was open, the next
                    // frame starts from the main menu with GuideDeco set.
                    HowTo = false;
                    HTPbase = false;
                    HTPPlay = false;
                    HTPBonus = false;
                    HTPMalus = false;
                    HTPMode = false;
                    StopJeu = false;
                    Credit = false;
                    OptionJeu = false;
                    Credit = false;
                    PauseActive = false;
                    Pause = false;
                    DecoMU = false;
                    GuideDeco = true;
                    changeHTPBonus = 1.0f;
                    changeHTPMalus = 1.0f;
                    changeHTPPlay = 1.0f;
                    changeHTPMode = 1.0f;
                    imagefont = true;
                    changeMenuP = 0;
                    MenuFont.visible = false;
                    Principal = true;
                    // The start page is made fully transparent, and the connection and device-test
                    // flags are cleared so the start sequence can run again.
                    pageStart.Alpha = 0;
                    Connexion = false;
                    TestDevice = false;
                    TestDebut = false;
                    // Clearing StartJeu means this teardown block runs only once, until StartJeu
                    // is set to true again.
                    StartJeu = false;

                }
            }
        }

        /// <summary>
        /// Plays the "menu" cue on every call, then tries to claim each of the four slots for the
        /// controlling player. A slot is claimed, moving its code from 4 to 0 and setting its
        /// FalseConnect to 0, only if its pad is flagged connected, controllingPlayer is that
        /// slot's index and the code is still 4; every other slot gets FalseConnect 2. Because
        /// controllingPlayer names a single index, at most one slot is claimed per call. Example:
        /// controllingPlayer Two with P2connect true and Player2 4 gives Player2 0 and
        /// FalseConnect2 0, while FalseConnect1, 3 and 4 become 2. If that slot is already past
        /// code 4, all four get 2. TestDebut is set to true whatever the outcome.
        /// </summary>
        private void TestGamepad()
        {
            soundBank.PlayCue("menu");

            if (P1connect == true && controllingPlayer == PlayerIndex.One && Player1 == 4)
            {
                PlayerProfil = false;
                FalseConnect1 = 0;
                Player1 = 0;
            }
            else
            {
                FalseConnect1 = 2;
            }
            if (P2connect == true && controllingPlayer == PlayerIndex.Two && Player2 == 4)
            {
                PlayerProfil = false;
                FalseConnect2 = 0;
                Player2 = 0;
            }
            else
            {
                FalseConnect2 = 2;
            }
            if (P3connect == true && controllingPlayer == PlayerIndex.Three && Player3 == 4)
            {
                PlayerProfil = false;
                FalseConnect3 = 0;
                Player3 = 0;
            }
            else
            {
                FalseConnect3 = 2;
            }
            if (P4connect == true && controllingPlayer == PlayerIndex.Four && Player4 == 4)
            {
                PlayerProfil = false;
                FalseConnect4 = 0;
                Player4 = 0;
            }
            else
            {
                FalseConnect4 = 2;
            }
            TestDebut = true;
        }
        #endregion

    }
}

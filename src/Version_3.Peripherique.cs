/*
 * Lays out the bottom HUD bars and level sprites for the current style, mode and player count,
 * then runs storage device selection for up to four players, watches for removed devices and loads
 * saved data. TestMemoire, TestPerif and Chargement share per-player state. P?TestMemoire is 1
 * while a selection is wanted and becomes 2 once a connected device was chosen. result? holds the
 * pending selector handle across frames, device? holds the chosen device, and MemoDevice? records
 * that it is present. TestMemoire handles one player at a time in order, because each block waits
 * until lower-numbered players are no longer at 1. Chargement calls TestMemoire each frame until a
 * player reaches state 2, then loads that player's data through the shared device field.
 */
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Color_I
{
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Recomputes HUD sprite textures, positions and horizontal scales. It reloads textures
        /// through Content each time, so it is meant to run when the style, mode or player count
        /// changes.
        /// </summary>
        private void BougeFont()
        {
            // Style 1 uses the canon textures and puts all three sprites at the screen centre.
            // Every other style anchors them to the left bar at the bottom of the screen.
            if (changeStyle != 1)
            {
                Rang.sprite = Content.Load<Texture2D>(@"Sprites\rang_simple");
                // Mode 0 uses the plain level background and any other mode uses the survival one.
                // The canon branch has no such split.
                if (changeMode == 0)
                {
                    fontLevel.sprite = Content.Load<Texture2D>(@"Sprites\fontLevel");
                }
                else
                {
                    fontLevel.sprite = Content.Load<Texture2D>(@"Sprites\fontLevel_survie");
                }
                Level.sprite = Content.Load<Texture2D>(@"Sprites\level_simple");
                if (!multiplayer)
                {
                    // PreferredBackBufferWidth is an int, so the division truncates. At 1280 wide,
                    // 1280 / 3 = 426 gives barreG at 426 - 5 - 50 = 371 and barreD at 852 + 50 =
                    // 902.
                    barreG.position.X = (graphics.PreferredBackBufferWidth / 3) - 5 - 50;
                    barreD.position.X = ((graphics.PreferredBackBufferWidth / 3) * 2) + 50;
                    Rang.scale.X = 1;
                    Level.scale.X = 1;
                }
                else
                {
                    // Each extra player pushes both bars 60 px further out (offsets 110, 170, 230)
                    // and stretches Rang and Level by a further 0.23 on X. With NbPlayer outside
                    // 2..4, the bars and scales keep their previous values.
                    if (NbPlayer == 2)
                    {
                        barreG.position.X = (graphics.PreferredBackBufferWidth / 3) - 5 - 110;
                        barreD.position.X = ((graphics.PreferredBackBufferWidth / 3) * 2) + 110;
                        // With two players, the single divider sits halfway between the outer
                        // bars. At width 1280 the bars are 311 and 962, so the divider lands 651 /
                        // 2 to the right of 311.
                        barreMulti1.position.X = barreG.position.X + ((barreD.position.X - barreG.position.X) / 2);
                        Rang.scale.X = 1.23f;
                        Level.scale.X = 1.23f;
                    }
                    else
                        if (NbPlayer == 3)
                        {
                            barreG.position.X = (graphics.PreferredBackBufferWidth / 3) - 5 - 170;
                            barreD.position.X = ((graphics.PreferredBackBufferWidth / 3) * 2) + 170;
                            // Three players split the span into thirds, so dividers 1 and 2 sit at
                            // one and two thirds of barreD - barreG.
                            barreMulti1.position.X = barreG.position.X + ((barreD.position.X - barreG.position.X) / 3);
                            barreMulti2.position.X = barreG.position.X + ((barreD.position.X - barreG.position.X) / 3) * 2;
                            Rang.scale.X = 1.46f;
                            Level.scale.X = 1.46f;
                        }
                        else
                            if (NbPlayer == 4)
                            {
                                barreG.position.X = (graphics.PreferredBackBufferWidth / 3) - 5 - 230;
                                barreD.position.X = ((graphics.PreferredBackBufferWidth / 3) * 2) + 230;
                                // Four players split the span into quarters, and barreMulti2 takes
                                // the midpoint. The dividers used by fewer players are not moved
                                // here.
                                barreMulti1.position.X = barreG.position.X + ((barreD.position.X - barreG.position.X) / 4);
                                barreMulti2.position.X = barreG.position.X + ((barreD.position.X - barreG.position.X) / 2);
                                barreMulti3.position.X = barreG.position.X + ((barreD.position.X - barreG.position.X) / 4) * 3;
                                Rang.scale.X = 1.69f;
                                Level.scale.X = 1.69f;
                            }
                }
                // Rang and fontLevel share a corner 3 px inside the left bar and 70 px above the
                // bottom edge. Level sits 8 px lower, at 62 px, so it is drawn inside that
                // background.
                Rang.position.X = barreG.position.X + 3;
                Rang.position.Y = graphics.PreferredBackBufferHeight - 70;

                fontLevel.position.X = barreG.position.X + 3;
                fontLevel.position.Y = graphics.PreferredBackBufferHeight - 70;

                Level.position.X = barreG.position.X + 3;
                Level.position.Y = graphics.PreferredBackBufferHeight - 62;
            }
            else
            {
                Rang.sprite = Content.Load<Texture2D>(@"Sprites\rang_canon");
                Rang.position = centre;
                // The full scale is reset here because the non-canon branch may have stretched X
                // to as much as 1.69.
                Rang.scale = new Vector2(1, 1);

                fontLevel.sprite = Content.Load<Texture2D>(@"Sprites\fontLevel_canon");
                fontLevel.position = centre;

                Level.sprite = Content.Load<Texture2D>(@"Sprites\level_canon");
                Level.position = centre;
                Level.scale = new Vector2(0.55f, 0.55f);
                // In canon style the bars use a fixed 180 px offset regardless of player count.
                barreG.position.X = (graphics.PreferredBackBufferWidth / 3) - 5 - 180;
                barreD.position.X = ((graphics.PreferredBackBufferWidth / 3) * 2) + 180;
            }
            // These run for every style from the final bar positions. EnemiD is the inner width
            // between the bars minus 35; with bars at 371 and 902 that gives 496.
            Aide.position.X = barreD.position.X + 100;
            Connection1.position.X = barreG.position.X - 45;
            EnemiD = barreD.position.X - barreG.position.X - 35;

        }

        /// <summary>
        /// Drives the storage device selector for the first player whose P?TestMemoire is 1. It is
        /// designed to be called every frame and does nothing while the Guide is open. A player is
        /// handled only when signed in, not a guest, and with connectDevice set.
        /// </summary>
        private void TestMemoire()
        {
            if (!Guide.IsVisible)
            {
                if (P1TestMemoire == 1 && Gamer.SignedInGamers[PlayerIndex.One] != null && Guest1 == false && connectDevice1 == true)
                {
                    // The selector is begun only once. The handle is kept in result1 so later
                    // calls poll the same request instead of opening another selector.
                    if (result1 == null)
                    {
                        result1 = Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, null, null);
                    }

                    // The result is read only after the asynchronous selector has completed.
                    // EndShowStorageDeviceSelector may return null, for instance when the player
                    // backs out, which the next test handles.
                    if (result1.IsCompleted)
                    {
                        //recupere le device selectionné
                        device1 = Guide.EndShowStorageDeviceSelector(result1);

                        if (device1 != null && device1.IsConnected)
                        {
                            // The connection icon is switched to the passive sprite at 0.3 alpha
                            // only when the device flag was previously false. A repeated success
                            // leaves the icon as it is.
                            if (MemoDevice1 == false)
                            {
                                Connection1.sprite = profilPassif;
                                Connection1.Alpha = 0.3f;
                            }
                            MemoDevice1 = true;
                            if (Option)
                                newDevice = true;
                            TestDebut = true;
                            // State 2 stops this block from running again and lets the blocks for
                            // players 2 to 4 proceed, since they wait until player 1 is no longer
                            // at 1.
                            P1TestMemoire = 2;

                        }
                        else
                        {
                            // A failed or cancelled selection removes the player only when Player1
                            // is 0. Otherwise result1 is just cleared while the state stays at 1,
                            // so the next call opens the selector again.
                            if (Player1 == 0)
                            {
                                // Before the game has started, a failed selection hides the start
                                // page and leaves the connection screen. Once the game has
                                // started, it returns to the main menu with the profile view and
                                // marks as active every player whose state is 3.
                                if (StartJeu == false)
                                {
                                    pageStart.Alpha = 0;
                                    Connexion = false;
                                    TestDevice = false;
                                    TestDebut = false;
                                }
                                else
                                {
                                    if (Player1 == 3) activePlayer1 = true;
                                    if (Player2 == 3) activePlayer2 = true;
                                    if (Player3 == 3) activePlayer3 = true;
                                    if (Player4 == 3) activePlayer4 = true;

                                    Connexion = false;
                                    Principal = true;
                                    MenuFont.visible = false;
                                    MenuBoutA.position = cercle1;

                                    PlayerProfil = true;
                                }
                                // Player1 becomes 4, and the state and handle are cleared. This
                                // player is not offered the selector again until something sets
                                // P1TestMemoire back to 1.
                                Player1 = 4;
                                P1profil = false;
                                result1 =null;
                                FalseConnect1 = 0;
                                P1TestMemoire = 0;
                            }
                            else
                                result1 = null;
                        }
                    }

                }

                // The extra P1TestMemoire != 1 test serialises the selectors, so player 2's
                // selector opens only after player 1's request has finished or was never wanted.
                // The body mirrors player 1's with index two.
                if (P1TestMemoire != 1 && P2TestMemoire == 1 && Gamer.SignedInGamers[PlayerIndex.Two] != null && Guest2 == false && connectDevice2 == true)
                {
                    if (result2 == null)
                    {
                        result2 = Guide.BeginShowStorageDeviceSelector(PlayerIndex.Two, null, null);
                    }

                    if (result2.IsCompleted)
                    {
                        device2 = Guide.EndShowStorageDeviceSelector(result2);

                        if (device2 != null && device2.IsConnected)
                        {
                            if (MemoDevice2 == false)
                            {
                                Connection2.sprite = profilPassif;
                                Connection2.Alpha = 0.3f;
                            }
                            if (Option)
                                newDevice = true;
                            MemoDevice2 = true;
                            TestDebut = true;
                            P2TestMemoire = 2;

                        }
                        else
                        {
                            if (Player2 == 0)
                            {
                                if (StartJeu == false)
                                {
                                    pageStart.Alpha = 0;
                                    Connexion = false;
                                    TestDevice = false;
                                    TestDebut = false;
                                }
                                else
                                {
                                    if (Player1 == 3)
                                        activePlayer1 = true;
                                    if (Player2 == 3)
                                        activePlayer2 = true;
                                    if (Player3 == 3)
                                        activePlayer3 = true;
                                    if (Player4 == 3)
                                        activePlayer4 = true;

                                    Connexion = false;
                                    Principal = true;
                                    MenuFont.visible = false;
                                    MenuBoutA.position = cercle1;

                                    PlayerProfil = true;
                                }
                                Player2 = 4;
                                P2profil = false;
                                result2 = null ;
                                FalseConnect2 = 0;
                                P2TestMemoire = 0;
                            }
                            else
                                result2 = null;
                        }
                    }
                }

                // Player 3 waits for both earlier players to leave state 1. Otherwise the logic is
                // the same as for player 1, using the player-3 fields.
                if (P1TestMemoire != 1 && P2TestMemoire != 1 && P3TestMemoire == 1 && Gamer.SignedInGamers[PlayerIndex.Three] != null && Guest3 == false && connectDevice3 == true)
                {
                    if (result3 == null)
                    {
                        result3 = Guide.BeginShowStorageDeviceSelector(PlayerIndex.Three, null, null);
                    }

                    if (result3.IsCompleted)
                    {
                        device3 = Guide.EndShowStorageDeviceSelector(result3);

                        if (device3 != null && device3.IsConnected)
                        {
                            if (MemoDevice3 == false)
                            {
                                Connection3.sprite = profilPassif;
                                Connection3.Alpha = 0.3f;
                            }
                            MemoDevice3 = true;
                            if (Option)
                                newDevice = true;
                            TestDebut = true;
                            P3TestMemoire = 2;

                        }
                        else
                        {
                            if (Player3 == 0)
                            {
                                if (StartJeu == false)
                                {
                                    pageStart.Alpha = 0;
                                    Connexion = false;
                                    TestDevice = false;
                                    TestDebut = false;
                                }
                                else
                                {
                                    if (Player1 == 3) activePlayer1 = true;
                                    if (Player2 == 3) activePlayer2 = true;
                                    if (Player3 == 3) activePlayer3 = true;
                                    if (Player4 == 3) activePlayer4 = true;

                                    Connexion = false;
                                    Principal = true;
                                    MenuFont.visible = false;
                                    MenuBoutA.position = cercle1;

                                    PlayerProfil = true;
                                }
                                Player3 = 4;
                                P3profil = false;
                                result3 =null ;
                                FalseConnect3 = 0;
                                P3TestMemoire = 0;
                            }
                            else
                                result3 = null; 
                        }
                    }
                }

                // Player 4 runs only when none of players 1 to 3 is still waiting on a selector.
                if (P1TestMemoire != 1 && P2TestMemoire != 1 && P3TestMemoire != 1 && P4TestMemoire == 1 && Gamer.SignedInGamers[PlayerIndex.Four] != null && Guest4 == false && connectDevice4 == true)
                {
                    if (result4 == null)
                    {
                        result4 = Guide.BeginShowStorageDeviceSelector(PlayerIndex.Four, null, null);
                    }

                    if (result4.IsCompleted)
                    {
                        device4 = Guide.EndShowStorageDeviceSelector(result4);

                        if (device4 != null && device4.IsConnected)
                        {
                            if (MemoDevice4 == false)
                            {
                                Connection4.sprite = profilPassif;
                                Connection4.Alpha = 0.3f;
                            }
                           
                            MemoDevice4 = true;
                            if (Option)
                                newDevice = true;
                            TestDebut = true;
                            P4TestMemoire = 2;
                        }
                        else
                        {
                            if (Player4 == 0)
                            {
                                if (StartJeu == false)
                                {
                                    pageStart.Alpha = 0;
                                    Connexion = false;
                                    TestDevice = false;
                                    TestDebut = false;
                                }
                                else
                                {
                                    if (Player1 == 3) activePlayer1 = true;
                                    if (Player2 == 3) activePlayer2 = true;
                                    if (Player3 == 3) activePlayer3 = true;
                                    if (Player4 == 3) activePlayer4 = true;

                                    Connexion = false;
                                    Principal = true;
                                    MenuFont.visible = false;
                                    MenuBoutA.position = cercle1;

                                    PlayerProfil = true;
                                }
                                Player4 = 4;
                                P4profil = false;
                                result4 =null;
                                FalseConnect4 = 0;
                                P4TestMemoire = 0;
                            }
                            else
                                result4 =null ;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detects storage removal for players in state 3 whose device was selected earlier (state
        /// 2) but now reports not connected. The player's MemoDevice flag is then cleared.
        /// </summary>
        private void TestPerif()
        {
            if (Gamer.SignedInGamers[PlayerIndex.One] != null && Player1 == 3 && device1 != null && MemoDevice1 && !device1.IsConnected && P1TestMemoire == 2)
            {
                MemoDevice1 = false;
            }
            if (Gamer.SignedInGamers[PlayerIndex.Two] != null && Player2 == 3 && device2 != null && MemoDevice2 && !device2.IsConnected && P2TestMemoire == 2)
            {
                MemoDevice2 = false;
            }
            if (Gamer.SignedInGamers[PlayerIndex.Three] != null && Player3 == 3 && device3 != null &&MemoDevice3 && !device3.IsConnected && P3TestMemoire == 2)
            {
                MemoDevice3 = false;
            }
            if (Gamer.SignedInGamers[PlayerIndex.Four] != null && Player4 == 3 && device4 != null && MemoDevice4 && !device4.IsConnected && P4TestMemoire == 2)
            {
                MemoDevice4 = false;
            }

            // DecoMU latches the reset below so it happens once. The sound does not replay every
            // frame until DecoMU is cleared again.
            if (DecoMU == false)
            {
                // The reset runs if any of the four flags is false, not only the one just cleared.
                // All players are affected together.
                if ((!MemoDevice1) || (!MemoDevice2) || (!MemoDevice3) || (!MemoDevice4))
                {
                    soundBank.PlayCue("menu");
                    Connection1.sprite = profilPassif;
                    Connection2.sprite = profilPassif;
                    Connection3.sprite = profilPassif;
                    Connection4.sprite = profilPassif;

                    // Each player's image offset returns to its base position, names are emptied,
                    // multi flags are cleared, and player choice is turned off. All connection
                    // icons go back to the passive sprite at 0.3 alpha.
                    boujImageP1.X = baseImageP1.X;
                    boujImageP2.X = baseImageP2.X;
                    boujImageP3.X = baseImageP3.X;
                    boujImageP4.X = baseImageP4.X;

                    boujImageP1.Y = baseImageP1.Y;
                    boujImageP2.Y = baseImageP2.Y;
                    boujImageP3.Y = baseImageP3.Y;
                    boujImageP4.Y = baseImageP4.Y;

                    NameJoueur1 = "";
                    MultiP1 = false;
                    NameJoueur2 = "";
                    MultiP2 = false;
                    NameJoueur3 = "";
                    MultiP3 = false;
                    NameJoueur4 = "";
                    MultiP4 = false;

                    ChoixJoueur = false;

                    Connection1.Alpha = 0.3f;
                    Connection2.Alpha = 0.3f;
                    Connection3.Alpha = 0.3f;
                    Connection4.Alpha = 0.3f;

                    MenuFont.visible = false;
                    DecoMU = true;
                }
            }
        }

        /// <summary>
        /// Loads saved game data when a load has been requested, outside trial mode and while the
        /// Guide is closed. It either waits for a player's device or keeps calling TestMemoire
        /// until one has been chosen.
        /// </summary>
        private void Chargement()
        {
            if (!Guide.IsTrialMode && !Guide.IsVisible)
            {
                if (GameLoadRequested)
                {
                    // playerLoad is set on every pass while a load is pending, including passes
                    // that are still waiting for a device.
                    playerLoad = true;
                    // State 2 means a selection already succeeded, so result1 still holds the
                    // completed handle. That completion test is the last gate before reading data.
                    if (P1TestMemoire == 2)
                    {
                        if (Player1 == 2 && Gamer.SignedInGamers[PlayerIndex.One] != null)
                        {
                            if (result1.IsCompleted)
                            {
                                // si le device existe et est connecté
                                if (device1 != null && device1.IsConnected)
                                {
                                    // GetGameData reads from the shared device field, so the
                                    // chosen player's device is copied into it first.
                                    device = device1;
                                    GetGameData();
                                    GameLoadRequested = false;
                                }
                                
                            }
                            
                        }
                        else
                        {
                            // The request is dropped without loading when player 1 has a device
                            // but is not in state 2 or is no longer signed in.
                            GameLoadRequested = false;
                        }
                    }
                    else
                    {
                        // Until player 1 has a device, TestMemoire runs to advance the selector.
                        // It may run again from the later blocks in the same pass, but its own
                        // ordering still handles only one player.
                        TestMemoire();
                    }

                    // GameLoadRequested is tested only once at the top, so this and the following
                    // blocks run in the same pass whatever player 1's block did. The P1TestMemoire
                    // != 1 guard matches the ordering used in TestMemoire.
                    if (P1TestMemoire != 1 && P2TestMemoire == 2)
                    {
                        if (Player2 == 2 && Gamer.SignedInGamers[PlayerIndex.Two] != null)
                        {
                            if (result2.IsCompleted)
                            {
                                // si le device existe et est connecté
                                if (device2 != null && device2.IsConnected)
                                {
                                    // Same as for player 1: player 2's device becomes the shared
                                    // device before GetGameData runs, and the request is cleared
                                    // only on a successful read.
                                    device = device2;
                                    GetGameData();
                                    GameLoadRequested = false;
                                }
                                
                            }
                            
                        }
                        else
                        {
                            GameLoadRequested = false;
                        }
                    }
                    else
                    {
                        TestMemoire();
                    }

                    // Player 3 is considered only when neither earlier player is still waiting on
                    // a selector.
                    if (P1TestMemoire != 1 && P2TestMemoire != 1 && P3TestMemoire == 2)
                    {
                        if (Player3 == 2 && Gamer.SignedInGamers[PlayerIndex.Three] != null)
                        {
                            if (result3.IsCompleted)
                            {
                                // si le device existe et est connecté
                                if (device3 != null && device3.IsConnected)
                                {
                                    // Player 3's device replaces whatever the shared device held
                                    // before the data is read.
                                    device = device3;
                                    GetGameData();
                                    GameLoadRequested = false;
                                }
                                
                            }
                            
                        }
                        else
                        {
                            GameLoadRequested = false;
                        }
                    }
                    else
                    {
                        TestMemoire();
                    }

                    // Player 4's block follows the same rules. As with the others, a disconnected
                    // device keeps the request pending, and a player not in state 2 or signed out
                    // drops it.
                    if (P1TestMemoire != 1 && P2TestMemoire != 1 && P3TestMemoire != 1 && P4TestMemoire == 2)
                    {
                        if (Player4 == 2 && Gamer.SignedInGamers[PlayerIndex.Four] != null)
                        {
                            if (result4.IsCompleted)
                            {
                                // si le device existe et est connecté
                                if (device4 != null && device4.IsConnected)
                                {
                                    // Player 4's device becomes the shared device, and the request
                                    // is cleared once GetGameData has been called.
                                    device = device4;
                                    GetGameData();
                                    GameLoadRequested = false;
                                }
                               
                            }
                              
                        }
                        else
                        {
                            GameLoadRequested = false;
                        }
                    }
                    else
                    {
                        TestMemoire();
                    }
                }
            }
        }
    }
}

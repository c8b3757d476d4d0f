/*
 * Advances the game by one frame. Until loading finishes, it only moves a clock that drives the
 * loading percentage and bar. After that it polls pads and vibration and runs the storage check
 * when one is pending. Otherwise it plays either the title screen fade or the play path:
 * countdown, level banner, then the enemy and timer updates picked by changeStyle and changeMode,
 * and the trial-mode end test. While the system Guide is open, vibration is zeroed and a running
 * game is frozen into a paused, disconnected state. Each loaded frame ends by fading and
 * re-skinning the menu backdrop.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using System;
#endregion

namespace Color_I
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Called once per frame by the XNA game loop. Nothing is returned; every result is written
        /// to fields of this partial class.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // While the system Guide overlay is visible, the loading, input and gameplay logic of
            // this branch is skipped. The else branch only silences rumble and freezes a live
            // game.
            if (!Guide.IsVisible)
            {
                // ColorLoading false means content is still loading, and the else branch further
                // down only advances the loading clock.
                if (ColorLoading)
                {
                    // Peripheral, input and vibration polling happen on every loaded frame before
                    // the storage check, so pads are still read on frames that go to TestMemoire
                    // instead of the game.
                    TestPerif();
                    UpdateInput();
                    UpdateVibre();
                    // Game logic gives way to TestMemoire whenever TestDevice is set and any of
                    // the four players' TestMemoire values equals 1. With TestDevice false those
                    // values are ignored.
                    if (!TestDevice || (TestDevice && P1TestMemoire != 1 && P2TestMemoire != 1 && P3TestMemoire != 1 && P4TestMemoire != 1))
                    {
                        Updatefont();
                        TestProfil();
                        // Everything below waits until the loading view has finished. During play
                        // it is also held while DecoMU is set; outside play DecoMU does not block
                        // it.
                        if (!vueChargement.alive && ((goPlay && !DecoMU) || !goPlay))
                        {

                            // StartJeu false keeps the title screen, which the else branch
                            // animates.
                            if (StartJeu)
                            {
                                if (PlayerProfil)
                                {
                                    // A pending reset is handled before any gameplay update in
                                    // this frame.
                                    if (resetGame)
                                    {
                                        UpdateResetGame();
                                    }
                                    // Gameplay advances only while playing, unpaused and not lost,
                                    // so setting Perdu or PauseActive anywhere stops this block
                                    // from the next frame.
                                    if (goPlay && !PauseActive && !Perdu)
                                    {
                                        // Runs even during the countdown and level banner, unlike
                                        // the updates inside the next test.
                                        UpdateBougeColor();

                                        // While the countdown (startFont) or the level banner
                                        // (vueLevel) is alive, the else branch runs them instead
                                        // of enemies, timers and the trial check.
                                        if (!startFont.alive && !vueLevel.alive)
                                        {
                                            if (!Perdu)
                                            {
                                                // Freezes the game when any active player's pad is
                                                // unplugged or DecoMU is set: the total-score panel
                                                // is filled and shown and the pause flags are
                                                // raised. The Guide branch below does the same.
                                                // Hiding MenuFont at alpha 0 lets the backdrop code
                                                // at the end of this same Update re-arm it at once,
                                                // so the next frame picks a sprite from the flags
                                                // set here.
                                                if ((activePlayer1 && !GamePad.GetState(PlayerIndex.One).IsConnected) ||
                                                (activePlayer2 && !GamePad.GetState(PlayerIndex.Two).IsConnected) ||
                                                (activePlayer3 && !GamePad.GetState(PlayerIndex.Three).IsConnected) ||
                                                (activePlayer4 && !GamePad.GetState(PlayerIndex.Four).IsConnected) || DecoMU)
                                                {
                                                    // Places the panel 98 px below the vertical middle
                                                    // of the back buffer, for example 720 / 2 + 98 =
                                                    // 458. Hiding it after the level banner uses 100
                                                    // instead.
                                                    totalscore.position.Y = (graphics.PreferredBackBufferHeight / 2) + 98;
                                                    // The panel shows the score rounded down, so 1234.8
                                                    // becomes 1234.
                                                    totalscore.score = ((float)Math.Floor(maxpoints));
                                                    totalscore.Alpha = 1;
                                                    aliveMulti = true;
                                                    totalscore.resus = true;
                                                    totalscore.alive = true;
                                                    if (changeMode == 1)
                                                    {
                                                        // Splits the whole-second clock into minutes and
                                                        // seconds for the time text. For example, maxTemps
                                                        // 135 gives maxMinutes 2, maxSecondes 15 and
                                                        // vueTempsJeu 2' 15''.
                                                        maxMinutes = ((float)Math.Floor((double)(maxTemps / 60)));
                                                        maxSecondes = maxTemps - maxMinutes * 60;
                                                        vueTempsJeu = maxMinutes.ToString() + "' " + maxSecondes.ToString() + "''";
                                                    }
                                                    Deconect = true;
                                                    GuideDeco = true;
                                                    MenuFont.visible = false;
                                                    MenuFont.Alpha = 0;
                                                    Pause = true;
                                                    PauseActive = true;
                                                    imagefont = true;
                                                }
                                            }
                                            // SlowPause decays by 0.2 per frame and is pinned at 1
                                            // once it is 1 or below. For example, 1.5 becomes 1.3,
                                            // then 1.1, then about 0.9, which the next frame snaps
                                            // to 1.
                                            if (SlowPause <= 1)
                                            {
                                                SlowPause = 1;
                                            }
                                            else
                                            {
                                                SlowPause -= 0.2f;
                                            }

                                            // Lives are updated for every style and mode, ahead of
                                            // the style-specific updates.
                                            UpdateVie();

                                            // changeStyle picks the enemy set (0, 1 or 2), and
                                            // changeMode 1 picks the clocked variant, while any
                                            // other changeMode runs the level variant. A
                                            // changeStyle outside 0 to 2 runs no style update at
                                            // all.
                                            if (changeStyle == 0)
                                            {
                                                if (changeMode == 1)
                                                {
                                                    UpdateEnemiSClassic();
                                                    UpdateBonus();
                                                    UpdateMalus();
                                                    UpdateVortex();
                                                    UpdateTire();
                                                    // TestTime accumulates milliseconds, and maxTemps is
                                                    // its whole-second count, so 2500 ms gives 2.
                                                    // ElapsedGameTime.Milliseconds is only the
                                                    // millisecond part of the TimeSpan, which equals the
                                                    // whole frame time for frames shorter than one
                                                    // second.
                                                    TestTime += gameTime.ElapsedGameTime.Milliseconds;
                                                    maxTemps = (float)Math.Floor((double)(TestTime / 1000));
                                                }
                                                else
                                                {
                                                    UpdateEnemiClassic();
                                                    UpdateLevelClassic();
                                                }
                                            }

                                            else if (changeStyle == 1)
                                            {
                                                if (changeMode == 1)
                                                {
                                                    UpdateEnemiSCanon();
                                                    UpdateBonus();
                                                    UpdateMalus();
                                                    UpdateVortex();
                                                    UpdateTire();
                                                    TestTime += gameTime.ElapsedGameTime.Milliseconds;
                                                    maxTemps = (float)Math.Floor((double)(TestTime / 1000));
                                                }
                                                else
                                                {
                                                    UpdateEnemiCanon();
                                                    UpdateLevelCanon();
                                                }
                                            }

                                            else if (changeStyle == 2)
                                            {
                                                if (changeMode == 1)
                                                {
                                                    // Style 2 in mode 1 runs its enemies and the clock,
                                                    // but no bonus, malus, vortex or shot updates.
                                                    UpdateEnemiSMemoire();
                                                    TestTime += gameTime.ElapsedGameTime.Milliseconds;
                                                    maxTemps = (float)Math.Floor((double)(TestTime / 1000));
                                                }
                                                else
                                                {
                                                    UpdateEnemiMemoire();
                                                    UpdateLevelMemoire();
                                                }
                                            }


                                            // TestmaxTime runs for every style and mode, giving
                                            // the total play time in whole seconds alongside the
                                            // per-mode clock.
                                            TestmaxTime += gameTime.ElapsedGameTime.Milliseconds;
                                            maxTotalTemps = (float)Math.Floor((double)(TestmaxTime / 1000));
                                            // UpdateExplosion, UpdateEffect and UpdateScoreBonus
                                            // run for every style, after the style-specific
                                            // updates of this frame.
                                            UpdateExplosion();
                                            UpdateEffect();
                                            UpdateScoreBonus();
                                            // In trial mode play ends early. In mode 0 this
                                            // happens when Rang.frameX equals the cap for the
                                            // difficulty (difficulty 0 at 5, 1 at 4, 2 at 3, 3 at
                                            // 2). In mode 1 it happens once maxTemps reaches 120
                                            // seconds.
                                            if (Guide.IsTrialMode && ((changeMode == 0 && ((changeDifficult == 0 && Rang.frameX == 5) || (changeDifficult == 1 && Rang.frameX == 4)
                                                || (changeDifficult == 2 && Rang.frameX == 3) || (changeDifficult == 3 && Rang.frameX == 2))) || (changeMode == 1 && maxTemps >= 120)))
                                            {
                                                Perdu = true;
                                            }
                                        }
                                        else
                                        {
                                            // While the countdown or banner runs, the name text
                                            // fades toward alpha 0.5 by 0.0021 a frame, taking
                                            // about 240 frames from 1.0.
                                            if (AlphaName > 0.5f)
                                            {
                                                AlphaName -= 0.0021f;
                                            }
                                            // R, G and B drop by one per frame together while red
                                            // is above 128. A white start (255 in each) ends at
                                            // 128 in each after 127 frames.
                                            if (CouleurName.R > 128)
                                            {
                                                CouleurName.R--;
                                                CouleurName.G--;
                                                CouleurName.B--;
                                            }

                                            if (startFont.alive)
                                            {
                                                // Countdown: startNum.frameX steps up and the chrono
                                                // cue plays each time chronoStart runs out.
                                                // chronoStart loses 0.05 a frame, so each step takes
                                                // about 20 frames. After the step from 3 to 4, the
                                                // next frame ends the countdown and starts the level
                                                // banner with chronoLevel 50.
                                                if (startNum.frameX <= 3)
                                                {
                                                    if (chronoStart <= 0)
                                                    {
                                                        soundBank.PlayCue("chrono");
                                                        startNum.frameX++;
                                                        chronoStart = 1f;
                                                    }
                                                    else
                                                    {
                                                        chronoStart -= 0.05f;
                                                    }
                                                }
                                                else
                                                {
                                                    chronoLevel = 50;
                                                    vueLevel.alive = true;
                                                    startFont.alive = false;
                                                }
                                            }
                                            else
                                            {
                                                // vueLevel.frameY is copied from levelup every
                                                // frame, truncated to an int.
                                                vueLevel.frameY = (int)levelup;
                                                // In mode 0 the banner counts chronoLevel down from
                                                // 50, one per frame. It then restores the name text
                                                // to grey at scale 0.3 and alpha 0.5 and hides the
                                                // total-score panel. In any other mode the banner is
                                                // dismissed at once.
                                                if (changeMode == 0)
                                                {
                                                    if (vueLevel.alive)
                                                    {
                                                        if (chronoLevel <= 0)
                                                        {
                                                            CouleurName = Color.Gray;
                                                            ScaleName = 0.3f;
                                                            AlphaName = 0.5f;
                                                            totalscore.position.Y = (graphics.PreferredBackBufferHeight / 2) + 100;
                                                            totalscore.Alpha = 0;
                                                            aliveMulti = false;
                                                            totalscore.alive = false;
                                                            vueLevel.alive = false;
                                                        }
                                                        else
                                                        {
                                                            chronoLevel--;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    chronoLevel = 0;
                                                    vueLevel.alive = false;
                                                }
                                            }
                                        }
                                    }

                                    // Once every active player's pad is connected again, Deconect
                                    // is cleared. This does not clear Pause or PauseActive.
                                    if (goPlay)
                                    {
                                        if (!((activePlayer1 && !GamePad.GetState(PlayerIndex.One).IsConnected) ||
                                            (activePlayer2 && !GamePad.GetState(PlayerIndex.Two).IsConnected) ||
                                            (activePlayer3 && !GamePad.GetState(PlayerIndex.Three).IsConnected) ||
                                            (activePlayer4 && !GamePad.GetState(PlayerIndex.Four).IsConnected)))
                                        {
                                            if (Deconect)
                                            {
                                                Deconect = false;

                                            }
                                        }
                                    }

                                    // Starts the rytme_base2 cue once. music stays true, so later
                                    // frames do not replay it unless the flag is cleared
                                    // elsewhere.
                                    if (!music)
                                    {
                                        soundBank.PlayCue("rytme_base2");
                                        music = true;
                                    }
                                }
                            }
                            else
                            {
                                // Title screen: pageStart fades in by 0.03 a frame (34 frames from
                                // 0) while pressStart is held at 0. Then pressStart pulses between
                                // 0 and 1 by 0.05 a frame, with contact flipping the direction at
                                // each end.
                                if (!startLangue)
                                {
                                    if (pageStart.Alpha < 1)
                                    {
                                        pageStart.Alpha += 0.03f;
                                        pressStart.Alpha = 0;
                                    }
                                    else
                                    {
                                        if (pageStart.Alpha >= 1)
                                        {
                                            if (pressStart.Alpha >= 1)
                                            {
                                                pressStart.contact = true;
                                            }
                                            else if (pressStart.Alpha <= 0)
                                            {
                                                pressStart.contact = false;
                                            }

                                            if (pressStart.contact)
                                            {
                                                pressStart.Alpha -= 0.05f;
                                            }
                                            else
                                            {
                                                pressStart.Alpha += 0.05f;
                                            }
                                        }
                                    }
                                }
                            }


                            // The backdrop animation runs only on the main menu and the base
                            // how-to-play screen.
                            if (Principal || HTPbase)
                            {
                                UpdateBoujMenu();
                            }

                            // Sound updates and engine.Update run on every frame past the
                            // loading-view gate, on menus and in play alike.
                            UpdateSound();
                            engine.Update();


                            UpdateStarfont();
                        }

                    }
                    else
                    {
                        TestMemoire();
                    }
                }
                else
                {
                    // Loading clock: TimeSec grows by 14 per second of game time and stops once
                    // Loading is exactly 100. At 60 frames per second each frame adds about 0.233,
                    // so 100 is reached after about 7.1 seconds.
                    if (Loading != 100)
                    {
                        TimeSec += (float)gameTime.ElapsedGameTime.TotalSeconds * 14;
                    }
                    // UpdateLoading runs before Loading is recomputed, so it sees the previous
                    // frame's value.
                    UpdateLoading();
                    Loading = ((float)Math.Floor(TimeSec));
                    vueLoading = (float)Math.Floor(TimeSec);
                    // The bar frame is four per loading unit, so TimeSec 25.3 gives frame 101 and
                    // TimeSec 100 gives frame 400.
                    barreLoad.frameX = (int)((float)Math.Floor((double)(TimeSec * 4)));
                }
            }
            else
            {

                // Rumble strengths for both motors of all four pads are zeroed, so the UpdateVibre
                // call at the end of this branch is handed zeros while the Guide is open.
                VibreLeft1 = 0;
                VibreLeft2 = 0;
                VibreLeft3 = 0;
                VibreLeft4 = 0;
                VibreRight1 = 0;
                VibreRight2 = 0;
                VibreRight3 = 0;
                VibreRight4 = 0;

                // Opening the Guide during live play freezes the game the same way a pad
                // disconnection does. A game already paused, lost or in the DecoMU state is left
                // alone.
                if (goPlay && !Pause && !Perdu && !DecoMU)
                {
                    totalscore.position.Y = (graphics.PreferredBackBufferHeight / 2) + 98;
                    totalscore.score = ((float)Math.Floor(maxpoints));
                    totalscore.Alpha = 1;
                    aliveMulti = true;
                    totalscore.resus = true;
                    totalscore.alive = true;
                    if (changeMode == 1)
                    {
                        maxMinutes = ((float)Math.Floor((double)(maxTemps / 60)));
                        maxSecondes = maxTemps - maxMinutes * 60;
                        vueTempsJeu = maxMinutes.ToString() + "' " + maxSecondes.ToString() + "''";
                    }
                    Deconect = true;
                    GuideDeco = true;
                    MenuFont.visible = false;
                    MenuFont.Alpha = 0;
                    Pause = true;
                    PauseActive = true;
                    imagefont = true;
                }
                UpdateVibre();
            }

            // Backdrop transitions run on every loaded frame, including frames with the Guide
            // open, because they sit outside the Guide test.
            if (ColorLoading)
            {
                // Fade-in: while visible and below alpha 1, the backdrop gains 0.14 a frame. On
                // the first frame of each fade-in (TestFont true), its sprite is picked from the
                // screen flags in the order below. The first set flag wins, so DecoMU overrides
                // every other screen.
                if (MenuFont.Alpha < 1 && MenuFont.visible)
                {
                    if (TestFont)
                    {
                        if (DecoMU)
                        {
                            MenuFont.sprite = fontMU;
                        }
                        else if (Principal)
                        {
                            MenuFont.sprite = fontPrincipal;
                        }
                        else if (Option)
                        {
                            MenuFont.sprite = fontOption;
                        }
                        else if (HTPbase)
                        {
                            MenuFont.sprite = fontHTP;
                        }
                        else if (HTPBonus)
                        {
                            MenuFont.sprite = fontBonus;
                        }
                        else if (HTPMalus)
                        {
                            MenuFont.sprite = fontMalus;
                        }
                        else if (HTPMode)
                        {
                            // The mode and play how-to screens share the same sprite.
                            MenuFont.sprite = fontPlay;
                        }
                        else if (HTPPlay)
                        {
                            MenuFont.sprite = fontPlay;
                        }
                        else if (Medaille)
                        {
                            MenuFont.sprite = fontMedaille;
                        }

                        else if (Credit)
                        {
                            MenuFont.sprite = fontCredit;
                        }
                        else if (OptionJeu)
                        {
                            // On the game-options screen the difficulty sprite shows until
                            // ChoixJoueur is set. After that the multiplayer sprite is used only
                            // with more than one player; otherwise the previous sprite stays.
                            if (!ChoixJoueur)
                            {
                                MenuFont.sprite = fontDifficult;
                            }
                            else if (ChoixJoueur)
                            {
                                if (totalPlayer > 1)
                                {
                                    MenuFont.sprite = fontMulti;
                                }
                            }
                        }
                        else if (Pause)
                        {
                            MenuFont.sprite = fontPause;
                        }
                        else if (startLangue)
                        {
                            MenuFont.sprite = fontLangue;
                        }
                        else if (Connexion)
                        {
                            MenuFont.sprite = fontConnexion;
                        }
                        else if (StopJeu)
                        {
                            MenuFont.sprite = fontStop;
                        }
                        else if (Perdu)
                        {
                            MenuFont.sprite = fontPerdu;
                        }
                        else if (menuStat)
                        {
                            MenuFont.sprite = fontStat;

                            // A player whose Player value is 3 has their name copied for the stats
                            // columns. The other players keep whatever name was stored there
                            // before.
                            if (Player1 == 3)
                            {
                                vueStatnameP1 = namePlayer1;
                            }
                            if (Player2 == 3)
                            {
                                vueStatnameP2 = namePlayer2;
                            }
                            if (Player3 == 3)
                            {
                                vueStatnameP3 = namePlayer3;
                            }
                            if (Player4 == 3)
                            {
                                vueStatnameP4 = namePlayer4;
                            }

                            // Stats rows are laid out from the backdrop's position.Y minus half
                            // its sprite height, using integer halving. The player row sits 84 px
                            // down, the score row 49 below that, and each later row 42 below the
                            // previous one. With position.Y 360 and height 600, the rows fall at
                            // 144, 193, 235, 277 and so on, all 201 px left of centre.
                            PosStatJoueur = new Vector2(centre.X - 201, (MenuFont.position.Y - MenuFont.sprite.Height / 2) + 84);
                            PosStatScore = new Vector2(centre.X - 201, PosStatJoueur.Y + 49);
                            PosStatNiveau = new Vector2(centre.X - 201, PosStatScore.Y + 42);
                            PosStatTouch = new Vector2(centre.X - 201, PosStatNiveau.Y + 42);
                            PosStatMiss = new Vector2(centre.X - 201, PosStatTouch.Y + 42);
                            PosStatPercentTouch = new Vector2(centre.X - 201, PosStatMiss.Y + 42);
                            PosStatValide = new Vector2(centre.X - 201, PosStatPercentTouch.Y + 42);
                            PosStatErreur = new Vector2(centre.X - 201, PosStatValide.Y + 42);
                            PosStatPercentGood = new Vector2(centre.X - 201, PosStatErreur.Y + 42);
                            PosStatSuite = new Vector2(centre.X - 201, PosStatPercentGood.Y + 42);
                            PosStatMult = new Vector2(centre.X - 201, PosStatSuite.Y + 42);

                            // Each stat gets four player columns 185 px apart, starting at the
                            // row's X and placed 2 px above the row. With centre.X 640 the columns
                            // sit at 439, 624, 809 and 994.
                            BeststatScoreP1.position.X = PosStatScore.X;
                            BeststatScoreP1.position.Y = PosStatScore.Y - 2;
                            BeststatScoreP2.position.X = PosStatScore.X + 185;
                            BeststatScoreP2.position.Y = PosStatScore.Y - 2;
                            BeststatScoreP3.position.X = PosStatScore.X + 370;
                            BeststatScoreP3.position.Y = PosStatScore.Y - 2;
                            BeststatScoreP4.position.X = PosStatScore.X + 555;
                            BeststatScoreP4.position.Y = PosStatScore.Y - 2;

                            BeststatNiveauP1.position.X = PosStatNiveau.X;
                            BeststatNiveauP1.position.Y = PosStatNiveau.Y - 2;
                            BeststatNiveauP2.position.X = PosStatNiveau.X + 185;
                            BeststatNiveauP2.position.Y = PosStatNiveau.Y - 2;
                            BeststatNiveauP3.position.X = PosStatNiveau.X + 370;
                            BeststatNiveauP3.position.Y = PosStatNiveau.Y - 2;
                            BeststatNiveauP4.position.X = PosStatNiveau.X + 555;
                            BeststatNiveauP4.position.Y = PosStatNiveau.Y - 2;

                            BeststatTouchP1.position.X = PosStatTouch.X;
                            BeststatTouchP1.position.Y = PosStatTouch.Y - 2;
                            BeststatTouchP2.position.X = PosStatTouch.X + 185;
                            BeststatTouchP2.position.Y = PosStatTouch.Y - 2;
                            BeststatTouchP3.position.X = PosStatTouch.X + 370;
                            BeststatTouchP3.position.Y = PosStatTouch.Y - 2;
                            BeststatTouchP4.position.X = PosStatTouch.X + 555;
                            BeststatTouchP4.position.Y = PosStatTouch.Y - 2;

                            BeststatMissP1.position.X = PosStatMiss.X;
                            BeststatMissP1.position.Y = PosStatMiss.Y - 2;
                            BeststatMissP2.position.X = PosStatMiss.X + 185;
                            BeststatMissP2.position.Y = PosStatMiss.Y - 2;
                            BeststatMissP3.position.X = PosStatMiss.X + 370;
                            BeststatMissP3.position.Y = PosStatMiss.Y - 2;
                            BeststatMissP4.position.X = PosStatMiss.X + 555;
                            BeststatMissP4.position.Y = PosStatMiss.Y - 2;

                            BeststatPercentTouchP1.position.X = PosStatPercentTouch.X;
                            BeststatPercentTouchP1.position.Y = PosStatPercentTouch.Y - 2;
                            BeststatPercentTouchP2.position.X = PosStatPercentTouch.X + 185;
                            BeststatPercentTouchP2.position.Y = PosStatPercentTouch.Y - 2;
                            BeststatPercentTouchP3.position.X = PosStatPercentTouch.X + 370;
                            BeststatPercentTouchP3.position.Y = PosStatPercentTouch.Y - 2;
                            BeststatPercentTouchP4.position.X = PosStatPercentTouch.X + 555;
                            BeststatPercentTouchP4.position.Y = PosStatPercentTouch.Y - 2;

                            BeststatValideP1.position.X = PosStatValide.X;
                            BeststatValideP1.position.Y = PosStatValide.Y - 2;
                            BeststatValideP2.position.X = PosStatValide.X + 185;
                            BeststatValideP2.position.Y = PosStatValide.Y - 2;
                            BeststatValideP3.position.X = PosStatValide.X + 370;
                            BeststatValideP3.position.Y = PosStatValide.Y - 2;
                            BeststatValideP4.position.X = PosStatValide.X + 555;
                            BeststatValideP4.position.Y = PosStatValide.Y - 2;

                            BeststatErreurP1.position.X = PosStatErreur.X;
                            BeststatErreurP1.position.Y = PosStatErreur.Y - 2;
                            BeststatErreurP2.position.X = PosStatErreur.X + 185;
                            BeststatErreurP2.position.Y = PosStatErreur.Y - 2;
                            BeststatErreurP3.position.X = PosStatErreur.X + 370;
                            BeststatErreurP3.position.Y = PosStatErreur.Y - 2;
                            BeststatErreurP4.position.X = PosStatErreur.X + 555;
                            BeststatErreurP4.position.Y = PosStatErreur.Y - 2;

                            BeststatPercentGoodP1.position.X = PosStatPercentGood.X;
                            BeststatPercentGoodP1.position.Y = PosStatPercentGood.Y - 2;
                            BeststatPercentGoodP2.position.X = PosStatPercentGood.X + 185;
                            BeststatPercentGoodP2.position.Y = PosStatPercentGood.Y - 2;
                            BeststatPercentGoodP3.position.X = PosStatPercentGood.X + 370;
                            BeststatPercentGoodP3.position.Y = PosStatPercentGood.Y - 2;
                            BeststatPercentGoodP4.position.X = PosStatPercentGood.X + 555;
                            BeststatPercentGoodP4.position.Y = PosStatPercentGood.Y - 2;

                            BeststatSuiteP1.position.X = PosStatSuite.X;
                            BeststatSuiteP1.position.Y = PosStatSuite.Y - 2;
                            BeststatSuiteP2.position.X = PosStatSuite.X + 185;
                            BeststatSuiteP2.position.Y = PosStatSuite.Y - 2;
                            BeststatSuiteP3.position.X = PosStatSuite.X + 370;
                            BeststatSuiteP3.position.Y = PosStatSuite.Y - 2;
                            BeststatSuiteP4.position.X = PosStatSuite.X + 555;
                            BeststatSuiteP4.position.Y = PosStatSuite.Y - 2;

                            BeststatMultP1.position.X = PosStatMult.X;
                            BeststatMultP1.position.Y = PosStatMult.Y - 2;
                            BeststatMultP2.position.X = PosStatMult.X + 185;
                            BeststatMultP2.position.Y = PosStatMult.Y - 2;
                            BeststatMultP3.position.X = PosStatMult.X + 370;
                            BeststatMultP3.position.Y = PosStatMult.Y - 2;
                            BeststatMultP4.position.X = PosStatMult.X + 555;
                            BeststatMultP4.position.Y = PosStatMult.Y - 2;
                            // testStat records that the stats layout has been computed at least
                            // once.
                            testStat = true;
                        }

                        // Clearing TestFont means the sprite is picked once per fade-in, not on
                        // every frame while alpha rises.
                        TestFont = false;

                    }
                    // Steps of 0.14 lift alpha from 0.3 to 1 in about five frames. The step also
                    // applies on the sprite-picking frame, and the last one can overshoot 1.
                    MenuFont.Alpha += 0.14f;
                }
                // Fade-out: a hidden backdrop loses 0.14 a frame until it is at or below 0.4, for
                // example 1.0, 0.86, 0.72, 0.58, 0.44, 0.30. It is then made visible again with
                // TestFont set, so the next frame picks the sprite for whichever screen flag is
                // now active. Hiding it at alpha 0 skips the fade and re-arms it within the same
                // call.
                if (!MenuFont.visible)
                {
                    if (MenuFont.Alpha > 0.4f)
                    {
                        MenuFont.Alpha -= 0.14f;
                    }
                    else
                    {
                        TestFont = true;
                        MenuFont.visible = true;
                    }
                }
            }

            // Called on every frame, including loading and Guide frames, so the framework's
            // components update after the game's own logic.
            base.Update(gameTime);
        }
    }
}

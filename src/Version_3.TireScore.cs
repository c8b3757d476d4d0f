/*
 * Runs once-per-call game updates for controller rumble, player shots and the score and bonus
 * popups, all sharing fields of the partial game class. UpdateVibre sends the rumble values
 * already stored, then works out new ones, so each controller lags one call behind the game state.
 * UpdateTire counts down a fire delay, then walks a pool of reusable shot objects: it moves the
 * live ones, kills those that leave the field, and turns one dead slot into a new shot for the
 * next player in turn. UpdateScoreBonus runs only during live, unpaused play. It counts the
 * displayed score up toward its target, grows and fades live bonus popups, fills free bonus slots
 * once the bonus step reaches 5, and tracks the best multiplier, run length and score.
 */
using System;
using System.Threading;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Color_I
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        // On vibre lorsque l'on est dans le vortex
        public void UpdateVibre()
        {
            // Si il y a un joueur actif
            if (activePlayer1)
                GamePad.SetVibration(PlayerIndex.One, VibreLeft1, VibreRight1);
            // Each controller only gets the values stored on the previous call, because the new
            // values are computed further down. A pause or loss therefore silences the pads one
            // call later.
            if (activePlayer2)
                GamePad.SetVibration(PlayerIndex.Two, VibreLeft2, VibreRight2);
            if (activePlayer3)
                GamePad.SetVibration(PlayerIndex.Three, VibreLeft3, VibreRight3);
            if (activePlayer4)
                GamePad.SetVibration(PlayerIndex.Four, VibreLeft4, VibreRight4); 

            // Vibre à droite lorsque le joueur est dans le vortex
            if((Vortex.alive || okBombe) && (!PauseActive))
            {
                if(activePlayer1)
                    VibreRight1 = 0.6f;
                if (activePlayer2)
                    VibreRight2 = 0.6f;
                if (activePlayer3)
                    VibreRight3 = 0.6f;
                if (activePlayer4)
                    VibreRight4 = 0.6f;
            }
            else
            {
                // All four right motors are cleared here whether or not their player is active.
                VibreRight1 = 0;
                VibreRight2 = 0;
                VibreRight3 = 0;
                VibreRight4 = 0; 
            }

            // Diminu le vibration
            if (VibreLeft1 > 0)
                VibreLeft1 = VibreLeft1 - 0.5f;
            // The check only stops the subtraction once the value is at or below zero, so 0.8
            // becomes 0.3 and then -0.2, and stays there.
            if (VibreLeft2 > 0)
                VibreLeft2 = VibreLeft2 - 0.5f;
            if (VibreLeft3 > 0)
                VibreLeft3 = VibreLeft3 - 0.5f;
            if (VibreLeft4 > 0)
                VibreLeft4 = VibreLeft4 - 0.5f;

            // Si on a perdu ou mis Pause ( vibration off )
            if(Perdu || PauseActive)
            {
                // Losing or pausing overrides both the vortex rumble and any left-motor pulse
                // still fading out.
                VibreLeft1 = 0;
                VibreLeft2 = 0;
                VibreLeft3 = 0;
                VibreLeft4 = 0;

                VibreRight1 = 0;
                VibreRight2 = 0;
                VibreRight3 = 0;
                VibreRight4 = 0;
            }
        }

        /// <summary>
        /// Shots come from the fixed multiTire pool; dead entries are reused rather than new
        /// objects being made. A shot is only requested when newTire is set, and only one dead slot
        /// is turned into a shot per request.
        /// </summary>
        public void UpdateTire()
        {
            if (okTire)
            {
                // With okTire held the delay gives every other call: at timeTire 0 a shot is
                // requested and the timer resets to 1, the next call brings it back to 0, and the
                // call after that requests again.
                if (timeTire <= 0)
                {
                    newTire = true;
                    timeTire = 1f;
                }
                else
                    timeTire = timeTire - 1f;
            }

            // Pour tous les tirs du tableaux de Tirs
            foreach (GameObject singleTire in multiTire)
            {
                // Live shots are moved and bounds-checked; dead ones are candidates for the
                // pending shot request.
                if (singleTire.alive)
                {
                    // On deplace le tire en fonction du style de jeu
                    if (changeStyle != 1)
                        singleTire.position.Y -= 15 / SlowPause;
                    else
                    {
                        // The canon direction is a unit vector, so the shot travels 15 / SlowPause
                        // pixels per call along its canon's aim.
                        singleTire.position.X = singleTire.position.X + singleTire.velocity.X * (15 / SlowPause);
                        singleTire.position.Y = singleTire.position.Y + singleTire.velocity.Y * (15 / SlowPause);
                    }

                    // Si il ne touche pas/plus la barre verticale, ou les mur du haut et du bas
                    if (singleTire.position.X <= (barreG.position.X + 5) || singleTire.position.X >= (barreD.position.X - 5) 
                        || singleTire.position.Y <= 0 || singleTire.position.Y >= (graphics.PreferredBackBufferHeight + 10))
                        singleTire.alive = false; // tire detruit
                }
                else
                {
                    // newTire is cleared only when a shot is actually placed. If the chosen player
                    // is absent, the next dead slot advances the turn again and tries the next
                    // player, so a request can skip over missing players within one pass.
                    if (newTire)
                    {
                        // The turn index cycles 3 → 0 and otherwise adds one, so starting from 0
                        // the order is players 2, 3, 4, 1, 2 and so on.
                        if (tireMultiple >= 3)
                            tireMultiple = 0;
                        else
                            tireMultiple++;

                        // Si il ne tire pas sur les canons
                        if (changeStyle != 1)
                        {
                            // These tests are separate ifs, but tireMultiple holds one value, so
                            // at most one of them fires.
                            if (tireMultiple == 0 && Joueur1.alive)
                            {
                                singleTire.position.X = Joueur1.position.X;
                                singleTire.position.Y = Joueur1.position.Y;
                                // The owning player number is recorded only in this straight-up
                                // style; the canon branch leaves joueur as it was.
                                singleTire.joueur = 1;
                                singleTire.alive = true;
                                newTire = false;
                            }
                            if (tireMultiple == 1 && Joueur2.alive)
                            {
                                singleTire.position.X = Joueur2.position.X;
                                singleTire.position.Y = Joueur2.position.Y;
                                singleTire.joueur = 2;
                                singleTire.alive = true;
                                newTire = false;
                            }
                            if (tireMultiple == 2 && Joueur3.alive)
                            {
                                singleTire.position.X = Joueur3.position.X;
                                singleTire.position.Y = Joueur3.position.Y;
                                singleTire.joueur = 3;
                                singleTire.alive = true;
                                newTire = false;
                            }
                            if (tireMultiple == 3 && Joueur4.alive)
                            {
                                singleTire.position.X = Joueur4.position.X;
                                singleTire.position.Y = Joueur4.position.Y;
                                singleTire.joueur = 4;
                                singleTire.alive = true;
                                newTire = false;
                            }
                        }
                        else // Sinon
                        {
                            // On regarde quel est le joueur actif
                            if (tireMultiple == 0 && activePlayer1)
                            {
                                // With rotation 0 the direction is (0, 1), which points down the
                                // screen because XNA's Y axis grows downward.
                                singleTire.velocity.X = -(float)Math.Sin(CanonP1.rotation);
                                singleTire.velocity.Y = (float)Math.Cos(CanonP1.rotation);

                                singleTire.rotation = CanonP1.rotation;
                                singleTire.position.X = centre.X;
                                singleTire.position.Y = centre.Y;
                                // Starting 50 pixels out along the aim puts the shot at the
                                // canon's muzzle instead of the centre point.
                                singleTire.position += singleTire.velocity * 50;

                                singleTire.alive = true;
                                newTire = false;
                            }
                            else if (tireMultiple == 1 && activePlayer2)
                            {
                                singleTire.velocity.X = -(float)Math.Sin(CanonP2.rotation);
                                singleTire.velocity.Y = (float)Math.Cos(CanonP2.rotation);

                                singleTire.rotation = CanonP2.rotation;
                                singleTire.position.X = centre.X;
                                singleTire.position.Y = centre.Y;
                                singleTire.position += singleTire.velocity * 50;

                                singleTire.alive = true;
                                newTire = false;
                            }
                            else if (tireMultiple == 2 && activePlayer3)
                            {
                                singleTire.velocity.X = -(float)Math.Sin(CanonP3.rotation);
                                singleTire.velocity.Y = (float)Math.Cos(CanonP3.rotation);

                                singleTire.rotation = CanonP3.rotation;
                                singleTire.position.X = centre.X;
                                singleTire.position.Y = centre.Y;
                                singleTire.position += singleTire.velocity * 50;

                                singleTire.alive = true;
                                newTire = false;
                            }
                            else if (tireMultiple == 3 && activePlayer4)
                            {
                                singleTire.velocity.X = -(float)Math.Sin(CanonP4.rotation);
                                singleTire.velocity.Y = (float)Math.Cos(CanonP4.rotation);

                                singleTire.rotation = CanonP4.rotation;
                                singleTire.position.X = centre.X;
                                singleTire.position.Y = centre.Y;
                                singleTire.position += singleTire.velocity * 50;

                                singleTire.alive = true;
                                newTire = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Guarded as a whole, so during a loss, a pause or before play starts, no timers or popups
        /// advance.
        /// </summary>
        public void UpdateScoreBonus()
        {
            if( (!Perdu) && (goPlay) && (!PauseActive) )
            {
                GamePadState currentStateP1 = GamePad.GetState(PlayerIndex.One);
                GamePadState currentStateP2 = GamePad.GetState(PlayerIndex.Two);
                GamePadState currentStateP3 = GamePad.GetState(PlayerIndex.Three);
                GamePadState currentStateP4 = GamePad.GetState(PlayerIndex.Four);
                
                // Delai avant l'affichage du gain du score
                if (totalscore.vie >= 1)
                {
                    // While vie is above zero, the total-score popup fades by 0.025 per call and
                    // keeps copying the running score. Once vie reaches 0 it is marked resus and
                    // stops updating.
                    totalscore.vie--;
                    totalscore.Alpha -= 0.025f;
                    totalscore.score = score;
                }
                else 
                    totalscore.resus = true;

                // Delai avant l'apparition du texte totalscore
                if (totalscore.temps <= 0)
                    totalscore.alive = true;
                else
                    totalscore.temps--;

                // Compte le score si il est toujours en retard
                if (compterScore)
                {
                    // The catch-up step is floor((gap + 10) / 10). For a target of 100 from 0, the
                    // score moves 0 → 11. For whole-number gaps the step is at least 1 and never
                    // larger than the gap, so the count ends exactly on maxpoints.
                    if (score < maxpoints)
                    {
                        score = score + (float)Math.Floor((maxpoints + 10 - score) / 10);
                        // This amount is worked out after score has already moved, so from 0
                        // toward 100 scoreDiff gains floor(99 / 10) = 9 while score gained 11.
                        scoreDiff = scoreDiff + (float)Math.Floor((maxpoints + 10 - score) / 10);
                    }
                    else
                        compterScore = false;
                }

                // On remplis le tableau de bonus
                foreach (GameObject bonus in multiBonus)
                {
                    // Si ce bonus est actif
                    if (bonus.alive)
                    {
                        // On crée le mouvement rentrant
                        if (bonus.ejectX == 0)
                            bonus.position.X = bonus.position.X + (barreG.position.X - 50 - bonus.position.X) / bonus.difX;
                        else
                            bonus.position.X = bonus.position.X + (barreD.position.X + 50 - bonus.position.X) / bonus.difX;

                        // Agrandir le bonus
                        bonus.scale.X = bonus.scale.X + 0.02f;
                        // The scale grows by 0.02 per call and Y copies X, so the popup stays
                        // square.
                        bonus.scale.Y = bonus.scale.X;

                        // Si le Alpha est <= a 0, on detruit le bonus
                        if (bonus.Alpha <= 0 || Perdu || vueLevel.alive)
                        {
                            // NBsuperBonus counts live popups and caps new spawns at 70, so every
                            // death here must pair with the increment made at spawn.
                            NBsuperBonus--;
                            bonus.alive = false;
                        }
                        else
                            bonus.Alpha -= 2;
                    }
                    // Si il n'est pas actif
                    else
                    {
                        // Popups only appear once BonusSuite has reached 5, which is the first
                        // 50-step run. Every dead slot may spawn in the same call until the cap is
                        // met.
                        if (BonusSuite >= 5 && NBsuperBonus < 70)
                        {
                            // random.Next(2) returns only 0 or 1, so the popup always starts just
                            // outside either the left or the right bar.
                            bonus.ejectX = random.Next(2);
                            if (bonus.ejectX == 0)
                            {
                                bonus.position.X = barreG.position.X - 2.5f;
                                bonus.position.Y = random.Next(graphics.PreferredBackBufferHeight);
                            }
                            else if (bonus.ejectX == 1)
                            {
                                bonus.position.X = barreD.position.X + 2.5f;
                                bonus.position.Y = random.Next(graphics.PreferredBackBufferHeight);
                            }

                            // The random player 1 to 4 sets the colour and decides, below, whether
                            // the popup may appear.
                            bonus.player = 1 + random.Next(4);

                            // suivant le joueur on donne la couleur déscend
                            if (bonus.player == 1 && activePlayer1 == true)
                            {
                                // If the picked player is inactive, none of these branches runs
                                // and the slot keeps its old colour; it also stays dead below when
                                // players are set.
                                bonus.couleur.R = (byte)P1OptionRed;
                                bonus.couleur.G = (byte)P1OptionGreen;
                                bonus.couleur.B = (byte)P1OptionBlue;
                            }
                            else if (bonus.player == 2 && activePlayer2 == true)
                            {
                                bonus.couleur.R = (byte)P2OptionRed;
                                bonus.couleur.G = (byte)P2OptionGreen;
                                bonus.couleur.B = (byte)P2OptionBlue;
                            }
                            else if (bonus.player == 3 && activePlayer3 == true)
                            {
                                bonus.couleur.R = (byte)P3OptionRed;
                                bonus.couleur.G = (byte)P3OptionGreen;
                                bonus.couleur.B = (byte)P3OptionBlue;
                            }
                            else if (bonus.player == 4 && activePlayer4 == true)
                            {
                                bonus.couleur.R = (byte)P4OptionRed;
                                bonus.couleur.G = (byte)P4OptionGreen;
                                bonus.couleur.B = (byte)P4OptionBlue;
                            }

                            // Next(5) gives 0–4, so the starting scale is between 1/6 and 5/6.
                            bonus.scale.X = (1 + random.Next(5)) / 6f;
                            bonus.scale.Y = bonus.scale.X;

                            bonus.text = "x" + BonusSuite;

                            // Alpha starts at 60–99 and drops by 2 per call, so a popup lasts
                            // about 30 to 50 calls unless a loss or the level view ends it sooner.
                            bonus.Alpha = 60 + random.Next(40);
                            // difX of 15–24 means each call covers 1/15 to 1/24 of the remaining
                            // distance to the point 50 pixels beyond its bar, which gives an
                            // easing slide.
                            bonus.difX = 15 + random.Next(10);
                            bonus.difY = 5 + random.Next(15);
                            bonus.temps = 5 + random.Next(15);

                            // With no players counted, any pick is accepted; otherwise the popup
                            // appears only for an active player.
                            if (
                                ((NbPlayer >= 1) && (
                                (bonus.player == 1 && activePlayer1) 
                                || (bonus.player == 2 && activePlayer2) 
                                || (bonus.player == 3 && activePlayer3) 
                                || (bonus.player == 4 && activePlayer4) 
                                )) || NbPlayer == 0)
                            {
                                NBsuperBonus++;
                                bonus.alive = true;
                            }
                            else
                                bonus.player = 1 + random.Next(4);
                        }
                    }
                }

                // Suivant les couleurs dans la barre
                if (BonusSuiteP1.frameX != (int)(suite - testBonusSuite) || BonusSuiteP2.frameX != (int)(suite - testBonusSuite)
                    || BonusSuiteP3.frameX != (int)(suite - testBonusSuite) || BonusSuiteP4.frameX != (int)(suite - testBonusSuite))
                {
                    // The frame shows progress through the current 50-step run. It is set before
                    // the reset below, so on the call that completes a run it reads 50 once.
                    BonusSuiteP1.frameX = (int)(suite - testBonusSuite);
                    BonusSuiteP2.frameX = (int)(suite - testBonusSuite);
                    BonusSuiteP3.frameX = (int)(suite - testBonusSuite);
                    BonusSuiteP4.frameX = (int)(suite - testBonusSuite);                }

                // Si on a créé une nouvelle suite, on augmente le bonus
                if (suite >= testBonusSuite + 50)
                {
                    // For example, testBonusSuite 0 and suite 50 raise BonusSuite from 0 to 5,
                    // which unlocks popups, and start the next run at 50.
                    BonusSuite = BonusSuite + 5;
                    testBonusSuite = suite;
                }

                // Si le MAX multiplicateur est plus petit que le multiplicateur
                if (maxMult < Multiplicateur)
                    maxMult = (float)Math.Floor(Multiplicateur);
                // Si le MAX Suite est plus petit que la SUITE
                if (maxSuite < suite)
                    maxSuite = suite;
                // Si le MAX SCORE est plus petit que le SCORE
                if (maxScore < score)
                    maxScore = score;
                
                // On modifie le niveau de jeu
                if(level != niveauJeu)
                    level = (float)Math.Floor((niveauJeu * 5.25f));

                // Timer multiplicateur
                if (timeMulti <= 0)
                {
                    // Returning here only skips the Multipli refresh and the countdown, since they
                    // are the last steps of the method.
                    aliveMulti = false; // Impossible d'afficher le Multipli
                    return;
                }
                // Multipli is a floored snapshot, so a multiplier of 3.4 shows as 3 until the
                // timer runs out.
                Multipli = (float)Math.Floor(Multiplicateur); // On actualise Multipli
                aliveMulti = true; // Possible d'afficher le Multipli
                timeMulti--;
            }
        }
    }
}
